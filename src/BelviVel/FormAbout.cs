/*
 * Builds a fixed-size modal-style dialog from AppState values read once in the constructor, so
 * ProductName and WindowTitle must already be set (CheckProductMacros sets both) before the form
 * is created; later changes do not show.
 */
using System.Drawing;
using System.Windows.Forms;
using PstExport;

namespace BelviVel
{
    /// <summary>
    /// The About box: the product name and the window title that the licence check set.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            Text = AppState.ProductName;
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Because DialogResult is OK, clicking the button closes the dialog when shown with
            // ShowDialog, without any click handler.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 72) };
            Controls.Add(new Label { Text = AppState.ProductName, Location = new Point(12, 12), AutoSize = true });
            Controls.Add(new Label { Text = AppState.WindowTitle, Location = new Point(12, 38), AutoSize = true });
            Controls.Add(ok);
            // Setting AcceptButton lets Enter close the dialog too.
            AcceptButton = ok;
        }
    }
}
