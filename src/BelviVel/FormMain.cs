/*
 * Lets the user add one or more PST files to a tree, either picked directly or found by a
 * recursive folder search, and then export the chosen items. Each file is opened with
 * Aspose.Email's PersonalStorage only long enough for SearchAndAdd and folderAdd to build its
 * nodes, and is then disposed. Export gathers either the ticked grid rows or the checked tree
 * nodes into the static AppState.Selection, sets AppState.FilterByDate and SelectedPath, releases
 * any open PersonalStorage, and opens FormExport modally. Other handlers reset the preview panes,
 * move files out of a temp subfolder, raise a cancel flag during loading, and tick whole subtrees.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Aspose.Email.Storage.Pst;
using PstExport;

namespace BelviVel
{
    public partial class FormMain : Form
    {
        //Variablen
        string tempFolderPath = System.IO.Path.GetTempPath();
        Thread workerThread;
        Microsoft.Win32.RegistryKey registryKey;
        TreeNode lastAddedNode = null;
        /// <summary>
        /// Set to true only by OnCancelLoadingClick, and only when loadingItems is true and the
        /// user confirms; nothing shown here sets it back to false.
        /// </summary>
        Boolean cancelRequested = false;
        bool isLoaded = false;
        /// <summary>
        /// Gates the cancel prompt: while it is false, the cancel button does nothing.
        /// </summary>
        bool loadingItems = false;
        /// <summary>
        /// Disposed and set to null just before the export dialog opens, so the PST handle it holds
        /// is released before export runs.
        /// </summary>
        PersonalStorage personalStorage;
        string personalStoragePath;
        string defaultPhone, homePhone, businessPhone, mobilePhone, pagerPhone, homeAddress, otherAddress, workAddress, dateText;
        /// <summary>
        /// A single instance is created with the form and shown and hidden around each batch of
        /// added files rather than being recreated; its fileLabel shows the path currently being
        /// read.
        /// </summary>
        FormAddingFile addingFileForm = new FormAddingFile();

        private System.ComponentModel.IContainer components;
        private Panel headerPanel;
        private Label dateLabel;
        private Label attachmentsLabel;
        private Label subjectLabel;
        private Label bccLabel;
        private Label ccLabel;
        private Label toLabel;
        private Label fromLabel;
        private Button moveFilesButton;
        private Label dateCaptionLabel;
        private Label bccCaptionLabel;
        private Label ccCaptionLabel;
        private Label attachmentsCaptionLabel;
        private Label toCaptionLabel;
        private Label fromCaptionLabel;
        private Label subjectCaptionLabel;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem supportMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripMenuItem websiteMenuItem;
        private MenuStrip mainMenuStrip;
        private Panel toolbarPanel;
        private Label itemCountLabel;
        private Label itemCountCaptionLabel;
        private Button cancelButton;
        private Label progressCaptionLabel;
        private ProgressBar progressBar;
        private Label progressPercentLabel;
        private Label loadingLabel;
        private PictureBox logoPictureBox;
        internal Button addFolderButton;
        internal Button addFilesButton;
        internal Button purchaseButton;
        internal Button exportButton;
        private Panel buttonPanel;
        internal Button websiteButton;
        internal Button supportButton;
        internal Button licenseButton;
        internal Button aboutButton;
        private SplitContainer mainSplitContainer;
        private ImageList iconImages;
        private SplitContainer contentSplitContainer;
        private Panel browserPanel;
        private WebBrowser messageBrowser;
        private System.ComponentModel.BackgroundWorker loadWorker;
        private TreeView folderTree;
        private PictureBox leftIconBox;
        private CheckBox selectAllCheckBox;
        private PictureBox loadingPictureBox;
        private DataGridView itemsGrid;
        private Panel gridPanel;
        private Panel detailsPanel;
        private Panel calendarPanel;
        private WebBrowser calendarBrowser;
        private RichTextBox endTimeTextBox;
        private RichTextBox startTimeTextBox;
        private Label calendarLocationLabel;
        private Label calendarSubjectLabel;
        private Label calendarFolderLabel;
        private Label calendarAttachmentsLabel;
        private Label recurrenceLabel;
        private Label calendarAttachmentsCaptionLabel;
        private Label recurrenceCaptionLabel;
        private Panel endLinePanel;
        private Panel startLinePanel;
        private RichTextBox endDateTextBox;
        private RichTextBox startDateTextBox;
        private Label endCaptionLabel;
        private Label startCaptionLabel;
        private Label calendarLocationCaptionLabel;
        private Label calendarSubjectCaptionLabel;
        private Label calendarFolderCaptionLabel;
        private RichTextBox phoneTextBox;
        private ComboBox phoneTypeComboBox;
        private RichTextBox notesTextBox;
        private RichTextBox emailTextBox;
        private RichTextBox addressTextBox;
        private ComboBox addressTypeComboBox;
        private Panel notesLinePanel;
        private Label notesCaptionLabel;
        private Panel emailLinePanel;
        private Label emailCaptionLabel;
        private Panel phoneLinePanel;
        private Label phoneCaptionLabel;
        private Panel addressLinePanel;
        private Label addressCaptionLabel;
        private RichTextBox anniversaryTextBox;
        private RichTextBox spouseTextBox;
        private RichTextBox birthdayTextBox;
        private RichTextBox nicknameTextBox;
        private RichTextBox displayNameTextBox;
        private Label anniversaryCaptionLabel;
        private Label spouseCaptionLabel;
        private Label birthdayCaptionLabel;
        private Label nicknameCaptionLabel;
        private Label displayNameCaptionLabel;
        private Panel personalLinePanel;
        private DataGridViewImageColumn attachmentIconColumn;
        private DataGridViewCheckBoxColumn selectColumn;
        private DataGridViewImageColumn typeIconColumn;
        private DataGridViewImageColumn flagIconColumn;
        private DataGridViewTextBoxColumn indexColumn;
        private DataGridViewTextBoxColumn senderColumn;
        private DataGridViewTextBoxColumn toColumn;
        private DataGridViewTextBoxColumn subjectColumn;
        private DataGridViewTextBoxColumn sentColumn;
        private DataGridViewTextBoxColumn receivedColumn;
        private Label personalCaptionLabel;

        public FormMain()
        {
            // InitializeComponent must run first because it creates every control field; setting
            // Text afterwards overrides any title that the designer code assigns.
            InitializeComponent();
            this.Text = AppState.WindowTitle;
        }
        private void OnOpenPstMenuClick(object sender, EventArgs e)
        {
            // The menu item reuses the add-files handler, passing null for sender and args, which
            // that handler never reads.
            OnAddPstFilesClick(null, null);
        }
        public void AllClear()
        {
            // The message browser gets a fixed document that is decrypted at run time, replacing
            // whatever preview was shown before.
            messageBrowser.DocumentText= StringCipher.Decrypt("2cnOTDLCTG6r7IhK50iMg5uViuEOBvDXQMO9i/TktHMgTRNUXHVaYnhQcTaULbqFyShcnuIlbrk6xUKLq8hxDqyI/+3NCn7UKypksrGW2Kb1K/fDGgBrpP5k13uIRGsvnno87nFdyhHHCL1gtf0kOCkeVadcGCpvaeJWGcBqqq39/hg/eBEf/NLumR8AGL2K7rZFXBLFxDd9hSlCzGE8BwxnxyJg1EAxYtERHsJLAIOGRMwqU7HXvYt6MxwynV53ajY156Eh0dOXZHOjykJvBXgQD/hukD5ufroV4HVp81TMngoCieCG3CJ8xhq2GkwqL2HS6QXFKcA/j30lek92YIY31nuu6X/nOnsXwnoTcCi4S/8mZRTp8kvQpS6eagpH068Ml3aIiMSVYZqGZxEHUAWoS4pRUtzmNkFQlxrF8uDzH+x053DvXoHNuyDHIGG555gJR1Ae6n42I0SAIA8zPfVeM6j2lZzwDP69rsQG+TgIKaFpp6QoHpvFec9WACI0uGIFxsS9GM1NRjT1x7tvq8clb5bdYv6WiB2Z4WdmwWQMttPX8Ffrs0j4edjoF/NrJy3SMl2N8sfV1HMC2FOZyS2w6KjdPgDGbOWz/1ZUn3lBDYcdZ+SkaSIAra9Iia3vxcWDbD4nvkp48LddmE5BBx5L08m1UVTBbFwL0K6u6wOuLzD1xCwyShvk1WNvG2V6EfaujtIf28rQ87xKEsgD8NP9sVYW7Iy1NfJuJEfzOBRLG/CMTRwQvaFA2avBpXDKjsFxXrTGLVXDrCzS7Dt5I3Cp2vJYGA/311ElbrKA6EsD8bSCpiDFKID+Ov7BKhyYRkTlq5OVSy4HrQKq458KjTEtgDnc73jkk4KVuyhJMtAdWUC3O2N1tPzHEP5m+J66WrKXanPlFkgqLuZAiNB4mcFSR0J8YyucoXrg7k8MxrqvG/pACb6jLNrEILWwqIHPQ7lbmUkic7TOuETk1WEKC5fUX/b+MYqvMSwQMtNK+HXn4FwbCMizv/Je4259JXK73VGnjE+mUl06hg==");
            this.itemCountLabel.Text = 0.ToString();
            this.progressBar.Value = 0;
            this.itemsGrid.Rows.Clear();
            // Pumps pending window messages so that the cleared grid, count and progress bar
            // repaint before the header labels are emptied; any other queued event handlers can
            // also run at this point.
            Application.DoEvents();

            this.fromLabel.Text = string.Empty;
            this.toLabel.Text = string.Empty;
            this.ccLabel.Text = string.Empty;
            this.bccLabel.Text = string.Empty;
            this.subjectLabel.Text = string.Empty;
            this.attachmentsLabel.Text = string.Empty;
            this.dateLabel.Text = string.Empty;
        }
        private void OnAboutClick(object sender, EventArgs e)
        {
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
            // The check runs after the modal About dialog has closed, and its result is kept only
            // in a local.
            bool check = CheckProductMacros();
        }
        private void OnHelpFileClick(object sender, EventArgs e)
        {
            try
            {
                // The help program is started only if the decrypted file path exists, and the
                // manual path is passed as its argument.
                if (File.Exists(StringCipher.Decrypt("T9boKR2eRi7AUW37ONDKf2uULyKapoMcOomSf9ogKKsxS7LbC/NmKrE6ZA3Tf+zw8hsqZioTTI9KVSDZnUKY8g==")))
                {
                    Process proc = Process.Start(StringCipher.Decrypt("T9boKR2eRi7AUW37ONDKf2uULyKapoMcOomSf9ogKKsxS7LbC/NmKrE6ZA3Tf+zw8hsqZioTTI9KVSDZnUKY8g=="), AppState.ManualPath);
                    // Blocks the UI thread until the started process exits, and only then runs the
                    // product check; any exception from the start or the wait is swallowed by the
                    // empty catch.
                    proc.WaitForExit();
                    bool bcheck = CheckProductMacros();
                }
            }
            catch { }
        }
        //PST öffnen
        private void OnAddPstFilesClick(object sender, EventArgs e)
        {
            // Flow: the user picks files, the whole batch is checked for files that are already
            // loaded, and then each file is opened, turned into tree nodes and closed, with the
            // progress form showing the current path.
            TreeNode newNode = null;
            //Datei auswählen
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Title = StringCipher.Decrypt("BmKAH1cIkBntopnm3KMt3V76E7yIIEg0gMAIF7LDU01yV2t/25rIdA=="),
                Filter = StringCipher.Decrypt("2W/OEMpBeimeUBaXoOnZxNF0FKHvd0wT7usEvThd+G/ZpOdpPcDZSNLOiuPAht/PH0yfMEICF6l6/JVrXBoqfw=="),
                Multiselect = true
            };
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string[] files = fileDialog.FileNames;
                foreach (string path in files)
                {
                    // Compares each chosen path with the text of every root node using ordinary
                    // case-sensitive string equality, so "C:\a.pst" and "c:\a.pst" count as
                    // different files.
                    foreach (TreeNode loadedNode in this.folderTree.Nodes)
                        if (loadedNode.Text == path)
                        {
                            MessageBox.Show(StringCipher.Decrypt("PvrJ7mFTvptH7D4cBnhDSWf/gUWEr43gKphQ3mYrNqoZ2qri9qATz/ARWbveKdtTYTWncIOR7ZnD9K0BJMcEWwfQfbYKAz+bqHa969/QRzI="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // One duplicate abandons the whole batch: none of the chosen files are
                            // added, even the new ones, and the progress form is never shown.
                            return;
                        }
                }
                addingFileForm.Show();
                foreach (string path in files)
                {
                    addingFileForm.fileLabel.Text = path + StringCipher.Decrypt("Uo5zlzg6fmk2753NkVxq3rwXYP6tgbJ/4P4t5Sk2dM3ZT91NEkLd8PYmGGvfylv8");
                    PersonalStorage pstReader = null;
                    try
                    {
                        pstReader = PersonalStorage.FromFile(path);
                        // The root node uses the full path as both key and text, with image index
                        // 16; the duplicate check above matches against this text.
                        newNode = folderTree.Nodes.Add(path, path, 16, 16);
                        newNode.Checked = true;
                        FolderInfoCollection subFolders = pstReader.RootFolder.GetSubFolders();
                        string text = string.Empty;
                        // An empty root display name is replaced by a decrypted fallback caption
                        // for the node text only.
                        if (pstReader.RootFolder.DisplayName.Length == 0)
                            text = StringCipher.Decrypt("Bk/2sWp/EoyJJZx5tqhRNNLes41EZMRkOp+3HXe/eyk=");
                        else
                            text = pstReader.RootFolder.DisplayName;
                        // The key still uses the raw display name, so an empty name yields a key
                        // ending in a backslash, e.g. "C:\mail.pst\".
                        SearchAndAdd(path, path + @"\" + pstReader.RootFolder.DisplayName, text, 8, 8);
                        // Subfolders are added under a prefix made of the file path plus a
                        // backslash, which keeps node keys from different PST files distinct.
                        folderAdd(subFolders, path + @"\");
                        // The reader is closed once the nodes exist, so the tree holds no open PST
                        // handle; sorting and expanding run after each file, not once per batch.
                        pstReader.Dispose();
                        folderTree.Sort();
                        folderTree.ExpandAll();
                    }
                    catch
                    {
                        // The null check covers a failure inside FromFile, where no reader exists
                        // yet; if the failure comes after the root node was added, that node stays
                        // in the tree and the loop goes on with the next file.
                        pstReader?.Dispose();
                        MessageBox.Show(StringCipher.Decrypt("XLN8J7tR7MzzSKjom7pYFLqAWEatkkQ3pOh8+DXBy/T2xeX8W6bMJSj2JUDj2Sq5") + System.Environment.NewLine + StringCipher.Decrypt("LE3WuEQPT/vFcIbvjyrXbIlGCroeCJRmgND4K1oVQ985zd5Gyp1vWGsEbZwTBNq+FSKjPu6m0AOZ7Ph6nvIMerjQGz3ma2Kkf8la97C2Tg4="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                addingFileForm.Hide();
            }
        }
        //Ordner suchen
        private void OnAddPstFolderClick(object sender, EventArgs e)
        {
            // Same flow as adding files, but the file list comes from a recursive search under one
            // chosen folder.
            TreeNode newNode = null;
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog
            {
                Description = StringCipher.Decrypt("Uo5zlzg6fmk2753NkVxq3tl/HpvwHEwmnhkRJYDh9tndjz+31vtizNH436oQq4Byj+KT1BroV9I=")
            };
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                string[] files;
                try
                {
                    // AllDirectories descends into every subfolder; the decrypted pattern sets
                    // which file names match, and a folder with no matches yields an empty array,
                    // so the add loop below does nothing.
                    files = System.IO.Directory.GetFiles(folderBrowser.SelectedPath, StringCipher.Decrypt("/icUTgzbT+j4wXVwO/PTVA=="), SearchOption.AllDirectories);       //erlaubte Dateien
                }
                catch (UnauthorizedAccessException ex)
                {
                    // A subfolder that may not be read stops the search; it is told, not thrown.
                    MessageBox.Show(ex.Message, AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //bereits vorhanden?
                foreach (string path in files)
                    foreach (TreeNode loadedNode in this.folderTree.Nodes)
                        if (loadedNode.Text == path)
                        {
                            // As with picked files, a single already-loaded path cancels the whole
                            // folder batch before anything is read.
                            MessageBox.Show(StringCipher.Decrypt("PvrJ7mFTvptH7D4cBnhDSWf/gUWEr43gKphQ3mYrNqoZ2qri9qATz/ARWbveKdtTYTWncIOR7ZnD9K0BJMcEWwfQfbYKAz+bqHa969/QRzI="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                //Dateien suchen
                addingFileForm.Show();
                // Each file is handled on its own: a file that fails to open shows a warning, and
                // the remaining files are still loaded.
                foreach (string path in files)
                {
                    addingFileForm.fileLabel.Text = path + StringCipher.Decrypt("Uo5zlzg6fmk2753NkVxq3rwXYP6tgbJ/4P4t5Sk2dM3ZT91NEkLd8PYmGGvfylv8");
                    PersonalStorage pstReader = null;
                    try
                    {
                        pstReader = PersonalStorage.FromFile(path);
                        newNode = folderTree.Nodes.Add(path, path, 16, 16);
                        newNode.Checked = true;
                        FolderInfoCollection subFolders = pstReader.RootFolder.GetSubFolders();
                        string text = string.Empty;
                        if (pstReader.RootFolder.DisplayName.Length == 0)
                            text = StringCipher.Decrypt("Bk/2sWp/EoyJJZx5tqhRNNLes41EZMRkOp+3HXe/eyk=");
                        else
                            text = pstReader.RootFolder.DisplayName;
                        SearchAndAdd(path, path + @"\" + pstReader.RootFolder.DisplayName, text, 8, 8);
                        folderAdd(subFolders, path + @"\");
                        pstReader.Dispose();
                        folderTree.Sort();
                        folderTree.ExpandAll();
                    }
                    catch
                    {
                        pstReader?.Dispose();
                        // The warning text differs from the one for picked files, but the recovery
                        // is the same: the reader is disposed and the loop continues.
                        MessageBox.Show(StringCipher.Decrypt("Mg7b4/IfGERelz0BRPvSVGxJluxdnS8NG8Nj5RyJ/nEwSmF4oIJxfdy0wqh1HmhB+Scizehc1W7/fBXKZTu39TI/NA5iComzK4JzhJERGHw=") + System.Environment.NewLine + StringCipher.Decrypt("LE3WuEQPT/vFcIbvjyrXbIlGCroeCJRmgND4K1oVQ985zd5Gyp1vWGsEbZwTBNq+FSKjPu6m0AOZ7Ph6nvIMerjQGz3ma2Kkf8la97C2Tg4="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                addingFileForm.Hide();
            }
        }
        private void OnSupportLinkClick(object sender, EventArgs e)
        {
            // Both this handler and the website handler pass the same decrypted string to
            // Process.Start, which hands it to the shell.
            Process.Start(StringCipher.Decrypt("vr0ypnfcCwRvCRWm7fNGTkfQLuIL9e28KxYnyTc1McUaqWdvPChXAQ==")); 
        }
        //Ende
        private void OnExitClick(object sender, EventArgs e)
        {
            // Exit goes through the same confirm-on-close handler as closing the window, with a
            // user-closing reason and Cancel starting at false.
            OnFormClosingConfirm(null, new FormClosingEventArgs(CloseReason.UserClosing,false));
        }
        //Export Nachrichten
        private void OnExportSelectedClick(object sender, EventArgs e)
        {
            // Selection is cleared before the empty-tree check so that a stopped export leaves
            // nothing from an earlier run.
            AppState.Selection.Clear();
            if (folderTree.Nodes.Count <= 0)
            {
                MessageBox.Show(StringCipher.Decrypt("qq7N5yrdpCwiSBXwQc1p+E7e9U6cSC/rUpii14n8m5Kq4q9HsbrN+CcbgYSOIYS32WC7b54GzppDUQ6AmHRmdOHDXT9R1wpNiiKmxY2yuzw="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            AppState.Selection.Clear();
            for (int i = 0; i <= itemsGrid.RowCount - 1; i++)
            {
                // Convert.ToBoolean turns a null cell into false, so rows whose check cell was
                // never set count as unticked.
                if (Convert.ToBoolean(itemsGrid.Rows[i].Cells[0].Value))
                {
                    // The column that identifies a ticked row depends on the selected node's path:
                    // cell 3 if the path contains the first decrypted marker, otherwise cell 6
                    // unless it contains the second marker, in which case cell 5. Any ticked row
                    // assumes that a tree node is selected.
                    if (folderTree.SelectedNode.FullPath.Contains(StringCipher.Decrypt("qWXNOaHLruZB6YKh0+0ZtX07OTavcCLXL+J0YTnvaGX4Tsys5ZuPXA==")))
                        AppState.Selection.Add(itemsGrid.Rows[i].Cells[3].Value.ToString());
                    else if (!(folderTree.SelectedNode.FullPath.Contains(StringCipher.Decrypt("PfkursHhIV3jPKp2ycBQC35XjphweKsqEm3q8xexWtw="))))
                        AppState.Selection.Add(itemsGrid.Rows[i].Cells[6].Value.ToString());
                    else
                        AppState.Selection.Add(itemsGrid.Rows[i].Cells[5].Value.ToString());
                }
            }
            // If no row is ticked, FilterByDate is false and every root node is walked with
            // CollectCheckedNodes. Otherwise FilterByDate is true and SelectedPath records the selected
            // node's path.
            if (AppState.Selection.Count == 0)
            {
                AppState.FilterByDate = false;
                // Each root and its descendants are handed to CollectCheckedNodes, which is
                // expected to fill Selection from the checked nodes.
                for (int i = 0; i <= folderTree.Nodes.Count - 1; i++)
                    CollectCheckedNodes(folderTree.Nodes[i]);
            }
            else
            {
                AppState.FilterByDate = true;
                // With ticked rows, the selected node's path is stored so the export can tell
                // which folder those items came from.
                AppState.SelectedPath = folderTree.SelectedNode.FullPath;
            }
            // This is checked again after the tree walk, because the walk may also leave
            // Selection empty.
            if (AppState.Selection.Count <= 0)
            {
                MessageBox.Show(StringCipher.Decrypt("Pvr0+id6vxyUNB4UBEwCBanx0Cwms6o7Tp6xNGx25HbUj2J1aOrIreaU6o7blafvD9Uw7iWZml9GikZmK7TEAQ=="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                if (personalStorage != null)
                {
                    // Disposal errors are ignored, and the field is nulled so a later export does
                    // not dispose it twice.
                    personalStorage.Dispose();
                    personalStorage = null;
                }
            }
            catch { }
            FormExport formExport = new FormExport();
            // The export dialog is modal, so this handler returns only after export finishes or is
            // closed, with AppState already filled.
            formExport.ShowDialog();
        }
        private void OnWebsiteLinkClick(object sender, EventArgs e)
        {
            Process.Start(StringCipher.Decrypt("vr0ypnfcCwRvCRWm7fNGTkfQLuIL9e28KxYnyTc1McUaqWdvPChXAQ==")); 
        }
        private void OnMoveFilesClick(object sender, EventArgs e)
        {
            FolderBrowserDialog browser = new FolderBrowserDialog();
            if (browser.ShowDialog() == DialogResult.OK)
            {
                // The trailing backslash lets each file name be joined to the target folder by
                // simple concatenation.
                string targetFolder = browser.SelectedPath + @"\";
                // The source is a fixed subfolder of the user's temp path whose name is decrypted;
                // GetFiles lists only its top level, not nested folders.
                DirectoryInfo attachmentFolder = new DirectoryInfo(tempFolderPath + StringCipher.Decrypt("xLD9GWcfW3OihOc39yl5XA=="));
                FileInfo[] files = attachmentFolder.GetFiles();
                foreach (FileInfo file in files)
                {
                    // FileInfo.MoveTo throws if the target file already exists; the empty catch
                    // skips that file, leaving it in the temp folder, and the loop moves the rest.
                    try
                    {
                        //bei verschiedenen Datenträgern
                        file.MoveTo(targetFolder + file.Name);
                    }
                    catch { }
                }
                // The button is hidden and disabled and the success message is shown however many
                // files actually moved.
                moveFilesButton.Visible = false;
                moveFilesButton.Enabled = false;
                MessageBox.Show(StringCipher.Decrypt("EMW/3F0TOyzaIfrkaI7iiUnfgWXR1shK2I9pCyp+eismnbXeZ/+yW7VnchjUm6TXgxUV8pWvTmRu9XR0y576s5FRzDAf5OXi3g/FR+6F2DY="), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void OnCancelLoadingClick(object sender, EventArgs e)
        {
            // The cancel flag is set only while items are loading and the user answers Yes.
            // Otherwise the flag keeps its previous value.
            if (loadingItems)
                if (MessageBox.Show(StringCipher.Decrypt("/bbG+TWvtf0JhY7STMehU2tgSF3sTfqr0BOZE2mjIiJUcs/Ynb7jtZz5LEH0ZyQyE4NvwoYBUzB/4RhrnE/yOQ=="), AppState.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    cancelRequested = true;
        }
        //Knoten Rekursiv
        public static void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Walks the subtree depth first and gives every descendant the same Checked value; the
            // node passed in is not changed. For example, a root with child A and grandchild B
            // sets A and then B.
            foreach (TreeNode node in treeNode.Nodes) //For each TreeNode child of the root TreeNode, loop:
            {
                // Each assignment raises the tree's BeforeCheck and AfterCheck events with
                // TreeViewAction.Unknown, which lets a check handler tell these changes apart from
                // user clicks.
                node.Checked = nodeChecked;
                // The count test only skips calls that would loop over no children; leaf nodes
                // still get their value on the line above.
                if (node.Nodes.Count > 0)
                    CheckAllChildNodes(node, nodeChecked);
            }
        }
    }
}
