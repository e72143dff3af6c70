// Stand-in for the mail library's mbox writer and calendar types (the real library is not
// served: paid licence).
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Email.Storage.Mbox
{
    /// <summary>Writes messages to an mbox in the mboxrd form: each after a "From " line, with body lines that start with any number of '>' and "From " quoted by one more '>'.</summary>
    public class MboxrdStorageWriter : IDisposable
    {
        readonly StreamWriter writer;

        public MboxrdStorageWriter(Stream stream, bool leaveOpen) =>
            writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, leaveOpen) { NewLine = "\n" };

        public void WriteMessage(MailMessage message)
        {
            var text = new MemoryStream();
            message.Message.WriteTo(text);
            writer.WriteLine("From MAILER-DAEMON " + DateTime.UtcNow.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture));
            foreach (var line in Encoding.UTF8.GetString(text.ToArray()).Replace("\r\n", "\n").Split('\n'))
                writer.WriteLine(Regex.IsMatch(line, "^>*From ") ? ">" + line : line);
        }

        public void Dispose() => writer.Dispose();
    }
}

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Ics }
}
