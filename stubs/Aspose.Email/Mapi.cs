// Stand-in for the mail library's item classes (the real library is not served: paid licence).
// An item keeps its properties as the attributes of one XML element (see PersonalStorage.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Aspose.Email.Mapi
{
    public enum BodyContentType { PlainText, Html, Rtf }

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
        public BodyContentType BodyType => BodyHtml != null ? BodyContentType.Html : BodyContentType.PlainText;

        /// <summary>The contact, calendar or task that the item is, by its message class; else the message itself.</summary>
        public MapiMessageItemBase ToMapiMessageItem()
        {
            if (MessageClass.StartsWith("IPM.Contact")) return new MapiContact(Element);
            if (MessageClass.StartsWith("IPM.Appointment")) return new MapiCalendar(Element);
            return this;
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
    }

    public class MapiCalendarRecurrence : MapiPropertyGroup
    {
        internal MapiCalendarRecurrence(MapiMessageItemBase item) : base(item, "Recurrence") { }
        public DateTime ClipStart => GetDate();
    }
}
