// Stand-in for the mail library's item classes (the real library is not served: paid licence).
// An item keeps its properties as the attributes of one XML element (see PersonalStorage.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Aspose.Email.Calendar;
using MimeKit;

namespace Aspose.Email.Mapi
{
    public enum BodyContentType { PlainText, Html, Rtf }

    public enum ContactSaveFormat { VCard }

    public static class MapiPropertyTag
    {
        public const long PR_MESSAGE_FLAGS = 0x0E070003;

        internal static string Name(long tag) => "x" + tag.ToString("X8");
    }

    public class MapiProperty
    {
        readonly string value;

        internal MapiProperty(string value) => this.value = value;

        public int GetInt32() => int.Parse(value ?? "0", CultureInfo.InvariantCulture);
    }

    public class MapiMessageItemBase
    {
        internal readonly XElement Element;

        internal MapiMessageItemBase(XElement element) => Element = element;

        internal string Get(string name) => (string)Element.Attribute(name);

        internal DateTime GetDate(string name) =>
            Get(name) is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : DateTime.MinValue;

        public string Subject => Get("Subject");
        public string Body => Get("Body");
        public string BodyHtml => Get("BodyHtml");
        public string MessageClass => Get("MessageClass") ?? "IPM.Note";
        public string[] Categories => Get("Categories")?.Split(';');

        public MapiAttachmentCollection Attachments
        {
            get
            {
                var attachments = new MapiAttachmentCollection();
                // A new list is built on every read, so adding to or removing from it never
                // changes the item, unlike the library, where the collection belongs to the
                // message.
                attachments.AddRange(Element.Elements("attachment").Select(e => new MapiAttachment((string)e.Attribute("name"), Convert.FromBase64String(e.Value))));
                return attachments;
            }
        }
    }

    public class MapiMessage : MapiMessageItemBase
    {
        internal MapiMessage(XElement element) : base(element) { }

        public string SenderName => Get("SenderName");
        public string SenderEmailAddress => Get("SenderEmailAddress");
        public string DisplayTo => Get("DisplayTo");
        public string DisplayCc => Get("DisplayCc");
        public string DisplayBcc => Get("DisplayBcc");
        public DateTime ClientSubmitTime => GetDate("ClientSubmitTime");
        public DateTime DeliveryTime => GetDate("DeliveryTime");
        /// <summary>
        /// This never gives Rtf, which the library reports for a message whose body is RTF.
        /// </summary>
        public BodyContentType BodyType => BodyHtml != null ? BodyContentType.Html : BodyContentType.PlainText;

        /// <summary>The contact, calendar or task that the item is, by its message class; else the message itself.</summary>
        public MapiMessageItemBase ToMapiMessageItem()
        {
            if (MessageClass.StartsWith("IPM.Contact")) return new MapiContact(Element);
            if (MessageClass.StartsWith("IPM.Appointment")) return new MapiCalendar(Element);
            if (MessageClass.StartsWith("IPM.Task")) return new MapiTask(Element);
            return this;
        }

        /// <summary>Writes the message as EML or MHTML (through MimeKit), MSG (through MsgKit) or a plain HTML page.</summary>
        public void Save(string fileName, SaveOptions options)
        {
            switch (options.Format)
            {
                case "eml":
                    ToMime().WriteTo(fileName);
                    break;
                case "mhtml":
                    var page = ToMime();
                    page.Body = new TextPart("html") { Text = ToHtml() };
                    page.WriteTo(fileName);
                    break;
                // Only the sender, subject, To recipients, bodies and attachments reach the MSG
                // file here, and Cc, Bcc and times are dropped, while the library writes the whole
                // message.
                case "msg":
                    using (var email = new MsgKit.Email(new MsgKit.Sender(SenderEmailAddress ?? "", SenderName ?? ""), Subject ?? ""))
                    {
                        foreach (var to in Recipients(DisplayTo)) email.Recipients.AddTo(to.Address, to.Name);
                        email.BodyText = Body;
                        email.BodyHtml = BodyHtml;
                        foreach (var attachment in Attachments) email.Attachments.Add(new MemoryStream(attachment.Data), attachment.LongFileName);
                        email.Save(fileName);
                    }
                    break;
                default:
                    File.WriteAllText(fileName, ToHtml());
                    break;
            }
        }

        internal MimeMessage ToMime()
        {
            var message = new MimeMessage { Subject = Subject ?? "" };
            message.From.Add(new MailboxAddress(SenderName ?? "", SenderEmailAddress ?? ""));
            message.To.AddRange(Recipients(DisplayTo));
            message.Cc.AddRange(Recipients(DisplayCc));
            if (DeliveryTime != DateTime.MinValue) message.Date = DeliveryTime;
            var body = new BodyBuilder { TextBody = Body, HtmlBody = BodyHtml };
            foreach (var attachment in Attachments) body.Attachments.Add(attachment.LongFileName, attachment.Data);
            message.Body = body.ToMessageBody();
            return message;
        }

        static IEnumerable<MailboxAddress> Recipients(string list) =>
            InternetAddressList.TryParse(list ?? "", out var addresses) ? addresses.Mailboxes : Enumerable.Empty<MailboxAddress>();

        string ToHtml()
        {
            var page = new StringBuilder("<html><body><p>");
            foreach (var header in new[] { "From: " + SenderName + " <" + SenderEmailAddress + ">", "To: " + DisplayTo, "Subject: " + Subject, "Date: " + DeliveryTime })
                page.Append(WebUtility.HtmlEncode(header)).Append("<br>");
            page.Append("</p>").Append(BodyHtml ?? "<pre>" + WebUtility.HtmlEncode(Body) + "</pre>");
            return page.Append("</body></html>").ToString();
        }

        public void Dispose() { }
    }

    public class MapiAttachment
    {
        internal readonly byte[] Data;

        internal MapiAttachment(string name, byte[] data)
        {
            LongFileName = name;
            Data = data;
        }

        public string LongFileName { get; }

        public void Save(string fileName) => File.WriteAllBytes(fileName, Data);
    }

    public class MapiAttachmentCollection : List<MapiAttachment> { }

    /// <summary>A group of an item's properties; each reads the attribute named by its prefix and its own name.</summary>
    public class MapiPropertyGroup
    {
        readonly MapiMessageItemBase item;
        readonly string prefix;

        internal MapiPropertyGroup(MapiMessageItemBase item, string prefix = "")
        {
            this.item = item;
            this.prefix = prefix;
        }

        protected string Get([CallerMemberName] string name = null) => item.Get(prefix + name);

        protected DateTime GetDate([CallerMemberName] string name = null) => item.GetDate(prefix + name);
    }

    public class MapiContact : MapiMessageItemBase
    {
        internal MapiContact(XElement element) : base(element) { }

        public string Companies => Get("Companies");
        public MapiContactNamePropertySet NameInfo => new MapiContactNamePropertySet(this);
        public MapiContactTelephonePropertySet Telephones => new MapiContactTelephonePropertySet(this);
        public MapiContactEventPropertySet Events => new MapiContactEventPropertySet(this);
        public MapiContactPersonalInfoPropertySet PersonalInfo => new MapiContactPersonalInfoPropertySet(this);
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses => new MapiContactPhysicalAddressPropertySet(this);
        public MapiContactElectronicAddressPropertySet ElectronicAddresses => new MapiContactElectronicAddressPropertySet(this);

        /// <summary>Writes the contact as a vCard 3.0 file.</summary>
        public void Save(string fileName, ContactSaveFormat format) =>
            File.WriteAllText(fileName, TextCard.Write("VCARD", "VERSION:3.0",
                "FN", NameInfo.DisplayName, "NICKNAME", NameInfo.Nickname, "ORG", Companies,
                "TEL;TYPE=WORK", Telephones.BusinessTelephoneNumber, "TEL;TYPE=HOME", Telephones.HomeTelephoneNumber,
                "TEL;TYPE=CELL", Telephones.MobileTelephoneNumber, "EMAIL", ElectronicAddresses.Email1.EmailAddress,
                "ADR;TYPE=HOME", PhysicalAddresses.HomeAddress.Address == null ? null : ";;" + PhysicalAddresses.HomeAddress.Address,
                "NOTE", PersonalInfo.Notes));
    }

    /// <summary>Writes the BEGIN/END block of a vCard or iCalendar file, one "NAME:value" line per value given.</summary>
    static class TextCard
    {
        public static string Write(string component, string version, params string[] namesAndValues)
        {
            var text = new StringBuilder("BEGIN:" + component + "\r\n" + version + "\r\n");
            for (int i = 0; i < namesAndValues.Length; i += 2)
                if (!string.IsNullOrEmpty(namesAndValues[i + 1]))
                    text.Append(namesAndValues[i]).Append(':').Append(namesAndValues[i + 1].Replace("\r", "").Replace("\n", "\\n")).Append("\r\n");
            return text.Append("END:" + component + "\r\n").ToString();
        }

        public static string Date(DateTime date) => date.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);

        /// <summary>A calendar file holding one event or task.</summary>
        public static string Calendar(string component, MapiMessageItemBase item, params string[] namesAndValues) =>
            "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//stand-in//EN\r\n" +
            Write(component, "UID:" + Guid.NewGuid(), namesAndValues.Concat(new[] { "SUMMARY", item.Subject, "DESCRIPTION", item.Body }).ToArray()) +
            "END:VCALENDAR\r\n";
    }

    public class MapiContactNamePropertySet : MapiPropertyGroup
    {
        internal MapiContactNamePropertySet(MapiMessageItemBase item) : base(item) { }
        public string DisplayName => Get();
        public string Nickname => Get();
        public string FileUnder => Get();
    }

    public class MapiContactTelephonePropertySet : MapiPropertyGroup
    {
        internal MapiContactTelephonePropertySet(MapiMessageItemBase item) : base(item) { }
        public string BusinessTelephoneNumber => Get();
        public string HomeTelephoneNumber => Get();
        public string MobileTelephoneNumber => Get();
        public string DefaultTelephoneNumber => Get();
        public string PagerTelephoneNumber => Get();
    }

    public class MapiContactEventPropertySet : MapiPropertyGroup
    {
        internal MapiContactEventPropertySet(MapiMessageItemBase item) : base(item) { }
        public DateTime Birthday => GetDate();
        public DateTime WeddingAnniversary => GetDate();
    }

    public class MapiContactPersonalInfoPropertySet : MapiPropertyGroup
    {
        internal MapiContactPersonalInfoPropertySet(MapiMessageItemBase item) : base(item) { }
        public string SpouseName => Get();
        public string Notes => Get();
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        internal MapiContactPhysicalAddressPropertySet(MapiMessageItemBase item)
        {
            HomeAddress = new MapiContactPhysicalAddress(item, "Home");
            WorkAddress = new MapiContactPhysicalAddress(item, "Work");
            OtherAddress = new MapiContactPhysicalAddress(item, "Other");
        }

        public MapiContactPhysicalAddress HomeAddress { get; }
        public MapiContactPhysicalAddress WorkAddress { get; }
        public MapiContactPhysicalAddress OtherAddress { get; }
    }

    public class MapiContactPhysicalAddress : MapiPropertyGroup
    {
        internal MapiContactPhysicalAddress(MapiMessageItemBase item, string prefix) : base(item, prefix) { }
        public string Address => Get();
    }

    public class MapiContactElectronicAddressPropertySet
    {
        internal MapiContactElectronicAddressPropertySet(MapiMessageItemBase item) => Email1 = new MapiContactElectronicAddress(item, "Email1");

        public MapiContactElectronicAddress Email1 { get; }
    }

    public class MapiContactElectronicAddress : MapiPropertyGroup
    {
        internal MapiContactElectronicAddress(MapiMessageItemBase item, string prefix) : base(item, prefix) { }
        public string EmailAddress => Get();
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        internal MapiCalendar(XElement element) : base(element) { }

        public string Location => Get("Location");
        public DateTime StartDate => GetDate("StartDate");
        public DateTime EndDate => GetDate("EndDate");
        public MapiCalendarRecurrence Recurrence => new MapiCalendarRecurrence(this);

        /// <summary>
        /// The format argument is ignored and only these few fields are written, so the file is
        /// always a short iCalendar event, unlike the library, which saves by the format given.
        /// </summary>
        public void Save(string fileName, AppointmentSaveFormat format) =>
            File.WriteAllText(fileName, TextCard.Calendar("VEVENT", this, "DTSTART", TextCard.Date(StartDate), "DTEND", TextCard.Date(EndDate), "LOCATION", Location));
    }

    public class MapiTask : MapiMessageItemBase
    {
        internal MapiTask(XElement element) : base(element) { }

        public DateTime DueDate => GetDate("DueDate");
    }

    public class MapiCalendarRecurrence : MapiPropertyGroup
    {
        internal MapiCalendarRecurrence(MapiMessageItemBase item) : base(item, "Recurrence") { }
        public DateTime ClipStart => GetDate();
    }
}
