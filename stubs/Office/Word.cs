// Stand-in for the word processor's automation types: the host program is not on this machine.
// A document keeps the text of the file it opened (with what is inserted before it) and writes
// that text on save, whatever the format asked for.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatRTF = 6, wdFormatPDF = 17, wdFormatXPS = 18 }
    public enum WdViewType { wdPrintView = 3 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public interface _Application
    {
        void Quit();
        void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    public interface _Document
    {
        void Close(bool saveChanges);
        void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument);
        void SaveAs(ref object fileName, ref object fileFormat, ref object a3, ref object a4, ref object a5, ref object a6, ref object a7, ref object a8,
            ref object a9, ref object a10, ref object a11, ref object a12, ref object a13, ref object a14, ref object a15, ref object a16);
    }

    public class Application : _Application
    {
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
        public Documents Documents { get; } = new Documents();
        public void Quit() { }
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        public Document Add() => new Document();
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible) => Add();
        public Document Open(string fileName) => new Document { Content = { Text = File.ReadAllText(fileName) } };

        public Document Open(ref object fileName, ref object a2, ref object a3, ref object a4, ref object a5, ref object a6, ref object a7, ref object a8,
            ref object a9, ref object a10, ref object a11, ref object a12, ref object a13, ref object a14, ref object a15, ref object a16) => Open((string)fileName);
    }

    public class Document : _Document
    {
        public Range Content { get; } = new Range();
        /// <summary>
        /// Always empty in this stub, where Word lists the document's inline pictures, so loops
        /// over it do nothing.
        /// </summary>
        public List<InlineShape> InlineShapes { get; } = new List<InlineShape>();
        public Window ActiveWindow { get; } = new Window();
        public void Activate() { }
        public void SaveAs(string fileName, WdSaveFormat format) => File.WriteAllText(fileName, Content.Text);

        public void SaveAs(ref object fileName, ref object fileFormat, ref object a3, ref object a4, ref object a5, ref object a6, ref object a7, ref object a8,
            ref object a9, ref object a10, ref object a11, ref object a12, ref object a13, ref object a14, ref object a15, ref object a16) =>
            SaveAs((string)fileName, (WdSaveFormat)fileFormat);

        public void Close(bool saveChanges) { }
        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Range
    {
        public string Text { get; set; } = "";
        public void InsertBefore(string text) => Text = text + Text;
    }

    public class Window
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdViewType Type { get; set; }
    }

    public class InlineShape
    {
        public LinkFormat LinkFormat { get; set; }
    }

    public class LinkFormat
    {
        public bool SavePictureWithDocument { get; set; }
        /// <summary>
        /// Does nothing here; in Word it cuts the link so the picture no longer updates from its
        /// source file.
        /// </summary>
        public void BreakLink() { }
    }
}
