// Stand-in for the mail library's archive classes (the real library is not served: paid licence).
// An archive here is a plain XML file of folders and items, not the real file format: a folder is
// a <folder name="…"> element, an item a <message> element whose attributes are its properties
// and whose <attachment name="…"> children hold Base64 content.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Ansi, Unicode }

    public enum StandardIpmFolder { Appointments, Contacts, DeletedItems, Drafts, Inbox, Journal, Notes, Outbox, SentItems, Tasks }

    public class PersonalStorage : IDisposable
    {
        internal readonly XDocument Document;
        readonly string path;

        PersonalStorage(XDocument document, string path)
        {
            Document = document;
            this.path = path;
            RootFolder = new FolderInfo(this, document.Root);
        }

        public FolderInfo RootFolder { get; }

        public static PersonalStorage FromFile(string path) => new PersonalStorage(XDocument.Load(path), path);

        /// <summary>
        /// The version argument is ignored and the file is written at once as XML, whereas the
        /// library uses it to choose an Ansi or Unicode PST.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            var storage = new PersonalStorage(new XDocument(new XElement("folder", new XAttribute("name", ""))), path);
            storage.Save();
            return storage;
        }

        /// <summary>
        /// The folder type is ignored, so this adds a plain subfolder, whereas the library marks
        /// the new folder as the given standard folder.
        /// </summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder) => RootFolder.AddSubFolder(name);

        internal void Save() => Document.Save(path);

        public MapiMessage ExtractMessage(MessageInfo messageInfo) => new MapiMessage(new XElement(messageInfo.Element));

        public MapiAttachmentCollection ExtractAttachments(MessageInfo messageInfo) => ExtractMessage(messageInfo).Attachments;

        public MapiProperty ExtractProperty(byte[] entryId, long tag) =>
            new MapiProperty((string)Document.Descendants("message").ElementAt(BitConverter.ToInt32(entryId, 0)).Attribute(MapiPropertyTag.Name(tag)));

        /// <summary>
        /// This does nothing, unlike the library, which closes the PST file; here each change is
        /// already saved to disk as it is made.
        /// </summary>
        public void Dispose() { }
    }

    public class FolderInfo
    {
        readonly PersonalStorage storage;
        internal readonly XElement Element;

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            Element = element;
        }

        public string DisplayName => (string)Element.Attribute("name") ?? "";

        public int ContentCount => Element.Elements("message").Count();

        public bool HasSubFolders => Element.Elements("folder").Any();

        public FolderInfoCollection GetSubFolders()
        {
            var folders = new FolderInfoCollection();
            folders.AddRange(Element.Elements("folder").Select(e => new FolderInfo(storage, e)));
            return folders;
        }

        public FolderInfo GetSubFolder(string name) => GetSubFolders().FirstOrDefault(f => f.DisplayName == name);

        public FolderInfo AddSubFolder(string name) => AddSubFolder(name, null);

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            var folder = new XElement("folder", new XAttribute("name", name));
            if (containerClass != null) folder.SetAttributeValue("class", containerClass);
            Element.Add(folder);
            storage.Save();
            return new FolderInfo(storage, folder);
        }

        /// <summary>Stores a copy of the item here and returns its entry id.</summary>
        public string AddMessage(MapiMessage message) => AddMapiMessageItem(message);

        public string AddMapiMessageItem(MapiMessageItemBase item)
        {
            var copy = new XElement(item.Element);
            Element.Add(copy);
            storage.Save();
            return Convert.ToBase64String(BitConverter.GetBytes(storage.Document.Descendants("message").ToList().IndexOf(copy)));
        }

        public MessageInfoCollection GetContents() => GetContents(0, ContentCount);

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            var all = storage.Document.Descendants("message").ToList();
            var contents = new MessageInfoCollection();
            contents.AddRange(Element.Elements("message").Skip(startIndex).Take(count).Select(e => new MessageInfo(e, all.IndexOf(e))));
            return contents;
        }

        /// <summary>The display names from the root down to this folder, joined with a backslash.</summary>
        public string RetrieveFullPath() =>
            string.Join("\\", Element.AncestorsAndSelf("folder").Reverse().Select(e => (string)e.Attribute("name") ?? ""));
    }

    public class FolderInfoCollection : List<FolderInfo> { }

    public class MessageInfo
    {
        internal readonly XElement Element;

        internal MessageInfo(XElement element, int index)
        {
            Element = element;
            EntryId = BitConverter.GetBytes(index);
        }

        public byte[] EntryId { get; }

        public string EntryIdString => Convert.ToBase64String(EntryId);

        public string Subject => (string)Element.Attribute("Subject");
    }

    public class MessageInfoCollection : List<MessageInfo> { }
}
