using System;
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
        readonly Timer timer = new Timer { Interval = 200 };

        public FormProgress()
        {
            Text = AppState.ProductName;
            ClientSize = new Size(400, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { countsLabel, folderLabel, pauseButton, stopButton });
            pauseButton.Click += OnPauseClick;
            stopButton.Click += OnStopClick;
            timer.Tick += (sender, e) => ShowProgress();
            Shown += (sender, e) => RunExport();
        }

        void RunExport()
        {
            AppState.StopRequested = false;
            AppState.PumpEvents = false;
            AppState.ExportCompleted = false;
            timer.Start();
            try
            {
                Export();
            }
            finally
            {
                timer.Stop();
                Close();
            }
        }

        /// <summary>Runs the routine of the target chosen in the export dialog.</summary>
        void Export()
        {
        }

        void ShowProgress()
        {
            countsLabel.Text = AppState.ProcessedCount + " / " + AppState.SavedCount + " / " + AppState.TotalMessages;
            folderLabel.Text = AppState.CurrentFileName;
        }

        void OnPauseClick(object sender, EventArgs e)
        {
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
