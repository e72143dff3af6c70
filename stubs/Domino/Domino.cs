// Stand-in for the mail server's client classes: the host program is not on this machine. A
// database is a folder; each saved document is a text file in it (in the subfolder named by
// PutInFolder), with its items, MIME headers and content, beside copies of its attachments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Domino
{
    public enum ACLLEVEL { ACLLEVEL_READER = 2 }
    public enum EMBED_TYPE { EMBED_ATTACHMENT = 1454 }

    public class NotesSession
    {
        public bool ConvertMime { get; set; }
        /// <summary>
        /// The password is ignored here; in Domino, Initialize uses it to open the user's ID file
        /// and fails on a wrong one.
        /// </summary>
        public void Initialize(string password) { }
        public NotesDbDirectory GetDbDirectory(string server) => new NotesDbDirectory();
        public NotesStream CreateStream() => new NotesStream();
    }

    public class NotesDbDirectory
    {
        public NotesDatabase OpenDatabase(string path, bool failover) =>
            Directory.Exists(path) ? new NotesDatabase(path) : throw new FileNotFoundException("No database at " + path);
    }

    public class NotesDatabase
    {
        internal readonly string Path;

        internal NotesDatabase(string path) => Path = path;

        public string Title { get; set; }
        /// <summary>
        /// Grants nothing here, unlike Domino, which adds the name to the database's access control
        /// list at that level.
        /// </summary>
        public void GrantAccess(string name, ACLLEVEL level) { }

        public NotesDatabase CreateFromTemplate(string server, string path, bool inherit, int maxSize) =>
            new NotesDatabase(Directory.CreateDirectory(path).FullName);

        public NotesDocument CreateDocument() => new NotesDocument(this);
    }

    public class NotesDocument
    {
        readonly NotesDatabase database;
        readonly List<string> lines = new List<string>();
        readonly List<string> attachments = new List<string>();
        string file;

        internal NotesDocument(NotesDatabase database) => this.database = database;

        internal void Add(string line) => lines.Add(line);

        internal void Attach(string source) => attachments.Add(source);

        public NotesItem ReplaceItemValue(string name, object value)
        {
            Add(name + ": " + value);
            return new NotesItem();
        }

        public NotesMIMEEntity CreateMIMEEntity(string name) => new NotesMIMEEntity(this);
        public NotesRichTextItem CreateRichTextItem(string name) => new NotesRichTextItem(this);

        public bool Save(bool force, bool makeResponse, bool markRead)
        {
            file = file ?? System.IO.Path.Combine(database.Path, Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            foreach (var source in attachments) File.Copy(source, file + "." + System.IO.Path.GetFileName(source), true);
            return true;
        }

        public void PutInFolder(string folder, bool create)
        {
            var target = Directory.CreateDirectory(System.IO.Path.Combine(database.Path, folder)).FullName;
            foreach (var path in Directory.GetFiles(database.Path, System.IO.Path.GetFileName(file) + "*"))
                File.Move(path, System.IO.Path.Combine(target, System.IO.Path.GetFileName(path)));
            file = System.IO.Path.Combine(target, System.IO.Path.GetFileName(file));
        }
    }

    public class NotesItem { }

    public class NotesMIMEEntity
    {
        readonly NotesDocument document;

        internal NotesMIMEEntity(NotesDocument document) => this.document = document;

        public NotesMIMEHeader CreateHeader(string name) => new NotesMIMEHeader(document, name);

        /// <summary>
        /// The content type and encoding are ignored here; in Domino they set the entity's MIME
        /// type and transfer encoding.
        /// </summary>
        public void SetContentFromText(NotesStream stream, string contentType, int encoding) => document.Add("\n" + stream.Text);
    }

    public class NotesMIMEHeader
    {
        readonly NotesDocument document;
        readonly string name;

        internal NotesMIMEHeader(NotesDocument document, string name)
        {
            this.document = document;
            this.name = name;
        }

        public bool SetHeaderVal(string value)
        {
            document.Add(name + ": " + value);
            return true;
        }
    }

    public class NotesStream
    {
        internal string Text = "";

        public bool Open(string path, string charset)
        {
            Text = File.Exists(path) ? File.ReadAllText(path) : "";
            return true;
        }

        public void Close() { }
    }

    public class NotesRichTextItem
    {
        readonly NotesDocument document;

        internal NotesRichTextItem(NotesDocument document) => this.document = document;

        public NotesEmbeddedObject EmbedObject(EMBED_TYPE type, string className, string source, string name)
        {
            document.Attach(source);
            return new NotesEmbeddedObject();
        }
    }

    public class NotesEmbeddedObject { }
}
