/*
 * Shows a fixed dialog that runs one export routine on the UI thread as soon as the dialog
 * appears, then closes itself. The constructor clears the shared AppState stop, pause and
 * completion flags so that a previous run cannot leak into this one. The Shown event then calls
 * RunExport, which starts a 200 ms timer and runs the routine whose string table entry equals
 * AppState.ExportOutlookSelect. Because that routine runs on the UI thread, the label refresh and
 * the Pause and Stop clicks are handled only when the routine lets the message queue be processed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PstExport;

namespace BelviVel
{
    /// <summary>
    /// Opened by FormExport: runs the export of the chosen target, shows its counts and current
    /// folder, lets it be paused, resumed and stopped, and closes when the run ends.
    /// </summary>
    public class FormProgress : Form
    {
        readonly Label countsLabel = new Label { Location = new Point(12, 12), AutoSize = true };
        readonly Label folderLabel = new Label { Location = new Point(12, 38), AutoSize = true };
        readonly Button pauseButton = new Button { Text = "Pause", Location = new Point(220, 72) };
        readonly Button stopButton = new Button { Text = "Stop", Location = new Point(310, 72) };
        /// <summary>
        /// This is a WinForms timer, so its Tick runs on the UI thread and can fire only while that
        /// thread is free to process messages.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 200 };

        /// <summary>The routine of each target that the export dialog lists, by its string table entry.</summary>
        static readonly Dictionary<int, Action> routines = new Dictionary<int, Action>
        {
            [3715] = PstFolderExporter.SplitIntoPst,
            [3746] = PstFolderExporter.ExportPstFilesToPdf,
            [3753] = PstFolderExporter.ExportPstFilesToWordDocuments,
            [3760] = PstFolderExporter.ExportPstFiles2,
            [3769] = PstFolderExporter.ExportPstFilesWithDialog,
            [3776] = PstFolderExporter.ExportPstFilesToMbox,
            [3785] = PstFolderExporter.ExportPstFilesToHtml,
            [3792] = PstFolderExporter.ExportPstFilesToMhtml,
            [3799] = PstFolderExporter.ExportPstFilesToRtf,
            [3808] = PstFolderExporter.ExportPstFilesThroughWord,
            [3815] = PstFolderExporter.ExportPstFilesToMsg,
            [3822] = PstFolderExporter.SplitIntoPst,
            [3835] = PstFolderExporter.ArchivePstToNotes,
            [3868] = PstFolderExporter.ImportPstToExchange,
            [3889] = PstFolderExporter.ExportPstContactList,
            [3906] = PstFolderExporter.ExportPstCalendars,
            [3939] = PstFolderExporter.ExportPstContactsToVCard,
            [3972] = PstFolderExporter.MergeIntoNewPst,
        };

        public FormProgress()
        {
            AppState.StopRequested = false;
            AppState.PumpEvents = false;
            AppState.ExportCompleted = false;
            Text = AppState.ProductName;
            ClientSize = new Size(400, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box the user cannot close the dialog, so it closes only through
            // RunExport's finally block.
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { countsLabel, folderLabel, pauseButton, stopButton });
            pauseButton.Click += OnPauseClick;
            stopButton.Click += OnStopClick;
            timer.Tick += (sender, e) => ShowProgress();
            // Starting the export on Shown rather than in the constructor lets the dialog be drawn
            // before the blocking routine begins.
            Shown += (sender, e) => RunExport();
        }

        void RunExport()
        {
            timer.Start();
            try
            {
                Export();
            }
            finally
            {
                // The finally block stops the timer and closes the dialog even when the routine
                // throws. The exception itself is not caught here.
                timer.Stop();
                Close();
            }
        }

        /// <summary>Runs the routine of the target chosen in the export dialog.</summary>
        void Export()
        {
            // Every entry is tested, and entries 3715 and 3822 both map to SplitIntoPst. If no
            // entry's string equals the selection, nothing runs and the dialog simply closes.
            foreach (var routine in routines)
                if (AppState.ExportOutlookSelect == StringTable.Get(routine.Key))
                    routine.Value();
        }

        void ShowProgress()
        {
            // The text reads processed / saved / total, for example "42 / 17 / 100".
            countsLabel.Text = AppState.ProcessedCount + " / " + AppState.SavedCount + " / " + AppState.TotalMessages;
            folderLabel.Text = ExportState.CurrentFolderName;
        }

        void OnPauseClick(object sender, EventArgs e)
        {
            // The flag means paused while it is true, and the button then offers Resume. A pause
            // takes effect only where the running routine checks this flag.
            AppState.PumpEvents = !AppState.PumpEvents;
            pauseButton.Text = AppState.PumpEvents ? "Resume" : "Pause";
        }

        /// <summary>Stops the run; a paused run is released so that it can see the stop.</summary>
        void OnStopClick(object sender, EventArgs e)
        {
            AppState.StopRequested = true;
            AppState.PumpEvents = false;
        }
    }
}
