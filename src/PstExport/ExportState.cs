using System;
using System.Collections.Generic;
using Aspose.Email.Clients.Exchange.WebService;

namespace PstExport
{
    /// <summary>
    /// What the export routines read. Every value that the windows set is AppState's own storage
    /// under the routines' names; only what the routines set themselves is kept here.
    /// </summary>
    public static class ExportState
    {
        // The selection made in the main window.
        public static List<string> SelectedDates => AppState.Selection;
        public static bool FilterByDate => AppState.FilterByDate;
        public static string SelectedPath => AppState.SelectedPath;

        // The export dialog's choices.
        public static string OutputRoot => AppState.getTextBoxPath;
        public static string ExportFormatName => AppState.ExportOutlookSelect;
        public static string FileNamePattern => AppState.getOutputTypeSelect;
        public static bool UseDateRange => AppState.checkDate;
        public static DateTime StartDate => AppState.getCheckDateStart;
        public static DateTime EndDate => AppState.getCheckDateEnd;
        public static IEWSClient ExchangeClient => AppState.outlook;

        // The check box beside the system-folders link: leave the system folders' names out.
        public static bool SanitizeFolderNames => AppState.getCheckCreateNewMailbox;
        // The attachment-size panel, for the archive and Notes targets.
        public static bool SplitBySize => AppState.getAttachmentSize;
        public static string SplitSize => AppState.getAttachmentSizeLimit;
        public static bool PreserveTree => AppState.getReupload;
        public static bool DatabasePerPst => AppState.getReupload;
        public static bool SeparatePstPerFile => AppState.checkPstToExchange;
        // The save options, for the PDF target.
        public static bool MergeOutput => AppState.getinto;
        public static bool SeparateAttachments => !AppState.getOnlyExportEml;
        public static bool CreateIndex => AppState.getCheckSubFolder;

        // The trial's item limit: on while the licence check leaves the copy unregistered.
        public static bool LimitEnabled => AppState.IsRegistered;
        public static string ProductName => AppState.ProductName;

        // The running export.
        public static bool StopRequested => AppState.StopRequested;
        public static bool PumpEvents => AppState.PumpEvents;
        public static int ProcessedCount { get => AppState.ProcessedCount; set => AppState.ProcessedCount = value; }
        public static int SavedCount { get => AppState.SavedCount; set => AppState.SavedCount = value; }
        public static int TotalMessages { get => AppState.TotalMessages; set => AppState.TotalMessages = value; }
        public static string CurrentFileName { get => AppState.CurrentFileName; set => AppState.CurrentFileName = value; }
        public static bool ExportCompleted { get => AppState.ExportCompleted; set => AppState.ExportCompleted = value; }
        public static string CurrentFolderName, CurrentMboxName, CurrentPstName, PdfFileName;
    }
}
