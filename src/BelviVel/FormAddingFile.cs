using System.Drawing;
using System.Windows.Forms;

namespace BelviVel
{
    /// <summary>
    /// Shown while archives are read: fileLabel names the file, folderLabel the folder being added.
    /// </summary>
    public class FormAddingFile : Form
    {
        public Label folderLabel = new Label { Location = new Point(12, 40), AutoSize = true };
        public Label fileLabel = new Label { Location = new Point(12, 12), AutoSize = true };

        public FormAddingFile()
        {
            ClientSize = new Size(460, 72);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(fileLabel);
            Controls.Add(folderLabel);
        }
    }
}
