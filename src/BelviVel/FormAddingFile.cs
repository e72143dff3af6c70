using System.Drawing;
using System.Windows.Forms;

namespace BelviVel
{
    /// <summary>
    /// Shown while archives are read: label3 names the file, label2 the folder being added.
    /// </summary>
    public class FormAddingFile : Form
    {
        public Label label2 = new Label { Location = new Point(12, 40), AutoSize = true };
        public Label label3 = new Label { Location = new Point(12, 12), AutoSize = true };

        public FormAddingFile()
        {
            ClientSize = new Size(460, 72);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(label3);
            Controls.Add(label2);
        }
    }
}
