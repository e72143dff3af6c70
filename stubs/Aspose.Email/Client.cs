// Stand-in for the mail library's licence, save options, MIME message and mail-service client
// (the real library is not served: paid licence). MIME work is handed to MimeKit; the service
// client keeps its mailbox in a local folder and uses no network.
using System;
using System.IO;
using System.Linq;
using System.Net;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Mapi;
using MimeKit;

namespace Aspose.Email
{
    public class License
    {
        /// <summary>Reads the licence; the stand-in has nothing to unlock with it.</summary>
        public void SetLicense(Stream stream) => stream.CopyTo(Stream.Null);
    }

    public class SaveOptions
    {
        internal readonly string Format;

        SaveOptions(string format) => Format = format;

        public static SaveOptions DefaultEml => new SaveOptions("eml");
        public static SaveOptions DefaultMsg => new SaveOptions("msg");
        public static SaveOptions DefaultHtml => new SaveOptions("html");
        public static SaveOptions DefaultMhtml => new SaveOptions("mhtml");
    }

    public class MailMessage : IDisposable
    {
        internal readonly MimeMessage Message;

        MailMessage(MimeMessage message) => Message = message;

        public static MailMessage Load(string fileName) => new MailMessage(MimeMessage.Load(fileName));

        public void Dispose() => Message.Dispose();
    }
}

namespace Aspose.Email.Clients.Exchange
{
    public enum ExchangeFolderType { Note, Appointment, Contact, Task }

    /// <summary>A mailbox folder; its Uri is the local directory that holds it.</summary>
    public class ExchangeFolderInfo
    {
        internal ExchangeFolderInfo(string uri) => Uri = uri;

        public string Uri { get; }
        public string DisplayName => Path.GetFileName(Uri);
    }

    public class ExchangeFolderInfoCollection : System.Collections.Generic.List<ExchangeFolderInfo> { }

    public class ExchangeMailboxInfo
    {
        internal ExchangeMailboxInfo(string rootUri) => RootUri = rootUri;

        public string RootUri { get; }
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient
    {
        ExchangeMailboxInfo MailboxInfo { get; }
        ExchangeFolderInfo CreateFolder(string parentUri, string name);
        ExchangeFolderInfo CreateFolder(string parentUri, string name, ExchangeFolderType type);
        ExchangeFolderInfoCollection ListSubFolders(string uri);
        string AppendMessage(string folderUri, MapiMessage message, bool markAsSent);
        string CreateContact(MapiContact contact);
        string CreateAppointment(MapiCalendar appointment, string folderUri);
        string CreateTask(string folderUri, MapiTask task);
    }

    /// <summary>
    /// The mailbox of the given user, kept in a folder of this machine's temp directory: folders
    /// are directories, messages EML files, contacts vCards, appointments and tasks iCalendar files.
    /// </summary>
    public class EWSClient : IEWSClient
    {
        EWSClient(string root)
        {
            Directory.CreateDirectory(root);
            MailboxInfo = new ExchangeMailboxInfo(root);
        }

        public static IEWSClient GetEWSClient(string mailboxUri, NetworkCredential credentials) =>
            new EWSClient(Path.Combine(Path.GetTempPath(), "ews-mailbox", credentials.UserName));

        public ExchangeMailboxInfo MailboxInfo { get; }

        public ExchangeFolderInfo CreateFolder(string parentUri, string name) => CreateFolder(parentUri, name, ExchangeFolderType.Note);

        public ExchangeFolderInfo CreateFolder(string parentUri, string name, ExchangeFolderType type) =>
            new ExchangeFolderInfo(Directory.CreateDirectory(Path.Combine(parentUri, name)).FullName);

        public ExchangeFolderInfoCollection ListSubFolders(string uri)
        {
            var folders = new ExchangeFolderInfoCollection();
            folders.AddRange(Directory.GetDirectories(uri).OrderBy(d => d).Select(d => new ExchangeFolderInfo(d)));
            return folders;
        }

        public string AppendMessage(string folderUri, MapiMessage message, bool markAsSent) =>
            Store(folderUri, ".eml", path => message.Save(path, SaveOptions.DefaultEml));

        public string CreateContact(MapiContact contact) =>
            Store(CreateFolder(MailboxInfo.RootUri, "Contacts").Uri, ".vcf", path => contact.Save(path, ContactSaveFormat.VCard));

        public string CreateAppointment(MapiCalendar appointment, string folderUri) =>
            Store(folderUri, ".ics", path => appointment.Save(path, Calendar.AppointmentSaveFormat.Ics));

        public string CreateTask(string folderUri, MapiTask task) =>
            Store(folderUri, ".ics", path => File.WriteAllText(path, TextCard.Calendar("VTODO", task, "DUE", TextCard.Date(task.DueDate))));

        static string Store(string folderUri, string extension, Action<string> save)
        {
            string id = Guid.NewGuid().ToString("N");
            save(Path.Combine(folderUri, id + extension));
            return id;
        }
    }
}
