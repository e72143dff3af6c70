using System;
using System.Collections.Generic;
using Aspose.Email.Clients.Exchange.WebService;

namespace PstExport
{
    /// <summary>
    /// The state the windows share. A value that stands under several names has one storage.
    /// </summary>
    public static class AppState
    {
        // Licence state, set by FormMain.CheckProductMacros.
        public static bool IsRegistered, HasLicense, IsFullVersion;
        public static string ProductName, WindowTitle, ManualPath, RegistryValue;

        // The selection handed from the main window to the export.
        public static List<string> Selection = new List<string>();
        public static List<string> SelectedFolders => Selection;
        public static List<string> SelectedDates => Selection;
        public static bool FilterByDate;
        public static string SelectedPath;

        // The export dialog's choices.
        public static string ExportOutlookSelect, getOutputTypeSelect, getTextBoxPath, getAttachmentSizeLimit;
        public static string ExportName => ExportOutlookSelect;
        public static string OutputRoot => getTextBoxPath;
        public static bool checkDate, checkPstToExchange, getAttachmentSize, getCheckCreateNewMailbox,
            getCheckSubFolder, getOnlyExportEml, getReupload, getinto;
        public static DateTime getCheckDateStart, getCheckDateEnd;
        public static IEWSClient outlook;

        // The running export, shown and steered by FormProgress.
        public static bool PumpEvents, StopRequested, ExportCompleted;
        public static int ProcessedCount, SavedCount, TotalMessages;
        public static string CurrentFileName;
    }
}
