// Stand-ins for the spreadsheet and presentation programs' automation types and the Office core
// types: the host programs are not on this machine. A workbook or presentation keeps the bytes of
// the file it opened and writes them when it is exported.
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF = 0 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0 }

    public interface _Workbook
    {
        void ExportAsFixedFormat(XlFixedFormatType type, object fileName, object quality, object includeDocProperties, object ignorePrintAreas, object from, object to, object openAfterPublish, object fixedFormatExtClassPtr);
        void Close(object saveChanges, object fileName, object routeWorkbook);
    }

    public class Application
    {
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string fileName, object a2, object readOnly, object a4, object a5, object a6, object a7, object a8,
            object a9, object a10, object a11, object a12, object a13, object a14, object a15) => new Workbook(File.ReadAllBytes(fileName));
    }

    public class Workbook : _Workbook
    {
        readonly byte[] content;

        internal Workbook(byte[] content) => this.content = content;

        /// <summary>
        /// Writes the opened file's bytes unchanged whatever the type and quality asked for, where
        /// Excel renders the workbook as PDF.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType type, object fileName, object quality, object includeDocProperties, object ignorePrintAreas, object from, object to, object openAfterPublish, object fixedFormatExtClassPtr) =>
            File.WriteAllBytes((string)fileName, content);

        public void Close(object saveChanges, object fileName, object routeWorkbook) { }
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using Microsoft.Office.Core;

    public enum PpAlertLevel { ppAlertsNone = 1, ppAlertsAll = 2 }
    public enum PpSaveAsFileType { ppSaveAsPDF = 32 }

    public class Application
    {
        public bool DisplayDocumentInformationPanel { get; set; }
        public PpAlertLevel DisplayAlerts { get; set; }
        public Presentations Presentations { get; } = new Presentations();
        public void Quit() { }
    }

    public class Presentations
    {
        public Presentation Open(string fileName, MsoTriState readOnly, MsoTriState untitled, MsoTriState withWindow) => new Presentation(File.ReadAllBytes(fileName));
    }

    public class Presentation
    {
        readonly byte[] content;

        internal Presentation(byte[] content) => this.content = content;

        /// <summary>
        /// Ignores the file type here, where PowerPoint saves in the format asked for, such as PDF.
        /// </summary>
        public void SaveAs(string fileName, PpSaveAsFileType type, MsoTriState embedFonts) => File.WriteAllBytes(fileName, content);
        public void Close() { }
    }
}
