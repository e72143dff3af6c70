/*
 * Opens FormMain and a helper dialog inside Ui.Run and drives them through their private controls,
 * which Ui.Field reaches by field name. Each test then checks the window state and the messages or
 * windows that Ui.Run reports as seen. Where a question box appears, the DialogResult passed to
 * Ui.Run is the answer the test expects to be given.
 */
using System.Windows.Forms;
using PstExport;
using Xunit;

namespace BelviVel.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// Shows the form, then pumps pending window messages so that queued startup work has run
        /// before a test touches any control.
        /// </summary>
        static FormMain Open()
        {
            var form = new FormMain();
            form.Show();
            Ui.Pump();
            return form;
        }

        [Fact]
        public void OpensAsTrialWithPurchaseButton()
        {
            Ui.Run(() =>
            {
                var form = Open();
                // A new form opens in trial mode, with the title from StringTable entry 17399 and
                // the purchase button showing.
                Assert.Equal(StringTable.Get(17399), form.Text);
                Assert.True(Ui.Field<Button>(form, "purchaseButton").Visible);
                form.Dispose();
            });
        }

        [Fact]
        public void ExitAsksAndClosesOnlyOnYes()
        {
            // Declared outside both runs so that the second run acts on the window the first one
            // left open.
            FormMain form = null;
            var seen = Ui.Run(() =>
            {
                form = Open();
                Ui.Field<ToolStripMenuItem>(form, "exitMenuItem").PerformClick();
                // Answering No to the exit question leaves the window open.
                Assert.True(form.Visible);
            }, DialogResult.No);
            // Each exit press shows exactly one message, the exit question.
            Assert.Equal(new[] { StringTable.Get(12740) }, seen);

            seen = Ui.Run(() =>
            {
                Ui.Field<ToolStripMenuItem>(form, "exitMenuItem").PerformClick();
                // Pumping lets a queued close finish; afterwards the form may be either disposed
                // or merely hidden.
                Ui.Pump();
                Assert.True(form.IsDisposed || !form.Visible);
            }, DialogResult.Yes);
            Assert.Equal(new[] { StringTable.Get(12740) }, seen);
        }

        [Fact]
        public void ClearingAnEmptyTreeResetsTheWindow()
        {
            // Clearing asks for confirmation even when the tree is empty; answered Yes, it empties
            // the tree and the grid and sets the count label to "0".
            var seen = Ui.Run(() =>
            {
                var form = Open();
                Ui.Field<ToolStripMenuItem>(form, "clearMenuItem").PerformClick();
                Assert.Empty(Ui.Field<TreeView>(form, "folderTree").Nodes);
                Assert.Equal(0, Ui.Field<DataGridView>(form, "itemsGrid").RowCount);
                Assert.Equal("0", Ui.Field<Label>(form, "itemCountLabel").Text);
                form.Dispose();
            }, DialogResult.Yes);
            Assert.Equal(new[] { StringTable.Get(12317) }, seen);
        }

        [Fact]
        public void AboutBoxOpens()
        {
            var seen = Ui.Run(() =>
            {
                var form = Open();
                Ui.Field<Button>(form, "aboutButton").PerformClick();
                form.Dispose();
            });
            // The About box is reported by its type name rather than by any message text.
            Assert.Equal(new[] { nameof(FormAbout) }, seen);
        }

        [Fact]
        public void SystemFoldersHeaderTextStandsOutFromItsPanel()
        {
            Ui.Run(() =>
            {
                var dialog = new systemFolders();
                dialog.Show();
                // Brightness runs from 0 to 1, and each label must differ from the panel by more
                // than half that range; white text (1.0) on a panel of 0.3 passes.
                float panel = Ui.Field<Panel>(dialog, "headerPanel").BackColor.GetBrightness();
                foreach (var label in new[] { "titleLabel", "descriptionLabel" })
                    Assert.True(System.Math.Abs(Ui.Field<Label>(dialog, label).ForeColor.GetBrightness() - panel) > 0.5f, label);
                dialog.Dispose();
            });
        }

        [Fact]
        public void ExportWithNothingLoadedShowsItsMessage()
        {
            var seen = Ui.Run(() =>
            {
                var form = Open();
                Ui.Field<Button>(form, "exportButton").PerformClick();
                form.Dispose();
            });
            // With nothing loaded, pressing export must show exactly this one message and nothing
            // else.
            Assert.Equal(new[] { "qq7N5yrdpCwiSBXwQc1p+E7e9U6cSC/rUpii14n8m5Kq4q9HsbrN+CcbgYSOIYS32WC7b54GzppDUQ6AmHRmdOHDXT9R1wpNiiKmxY2yuzw=" }, seen);
        }
    }
}
