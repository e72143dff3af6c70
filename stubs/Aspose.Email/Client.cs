// Stand-in for the mail library's licence and mail-service client (the real library is not served:
// paid licence).
using System.IO;
using System.Net;

namespace Aspose.Email
{
    public class License
    {
        /// <summary>Reads the licence; the stand-in has nothing to unlock with it.</summary>
        public void SetLicense(Stream stream) => stream.CopyTo(Stream.Null);
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient { }

    public class EWSClient : IEWSClient
    {
        EWSClient() { }

        public static IEWSClient GetEWSClient(string mailboxUri, NetworkCredential credentials) => new EWSClient();
    }
}
