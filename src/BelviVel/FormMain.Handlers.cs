/*
 * Event handlers for the main form, which lists the folders of storage files in folderTree and the
 * items of the selected folder in itemsGrid. folderAdd walks a file's folder collection
 * depth-first and hands every folder to SearchAndAdd under a key built from the file path and the
 * folder path. Clicking a grid row splits the selected node's path into a file part and a folder
 * part, reuses or reopens the PersonalStorage cached in personalStorage, and passes the item
 * number to viewContact, viewCalendar or viewMessage. LoadFormDefaults refills the type combo
 * boxes whose texts the address and phone handlers compare, and it runs again after the tree is
 * cleared or a node is deleted.
 */
using System;
using System.Windows.Forms;
using PstExport;

namespace BelviVel
{
    public partial class FormMain : Form
    {
        private void OnSelectAllCheckedChanged(object sender, EventArgs e)
        {
            // Export and the tree are switched off for the length of the loop and switched back on
            // at the end, whatever state they were in before.
            this.exportButton.Enabled = false;
            this.folderTree.Enabled = false;
            // Every row's first-column checkbox takes the state of selectAllCheckBox,
            // whichever control raised the event, so the whole grid ends up all checked or all
            // unchecked.
            for (int rowIndex = 0; rowIndex <= this.itemsGrid.RowCount - 1; rowIndex++)
            {
                if (!this.selectAllCheckBox.Checked)
                {
                    this.itemsGrid.Rows[rowIndex].Cells[0].Value = false;
                }
                else
                {
                    this.itemsGrid.Rows[rowIndex].Cells[0].Value = true;
                }
            }
            this.exportButton.Enabled = true;
            this.folderTree.Enabled = true;
        }

        private void OnClearTreeClicked(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes; the tree is emptied before
            // LoadFormDefaults and AllClear run.
            if (MessageBox.Show(StringTable.Get(12317), AppState.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                this.folderTree.Nodes.Clear();
                LoadFormDefaults(null, null);
                AllClear();
            }
        }

        private void OnDeleteNodeClicked(object sender, EventArgs e)
        {
            // With no selected node only a message is shown, and no confirmation is asked.
            if (this.folderTree.SelectedNode == null)
            {
                MessageBox.Show(StringTable.Get(12400), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show(StringTable.Get(12465), AppState.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                TreeNodeCollection nodes = this.folderTree.Nodes;
                string selectedArchivePath = this.folderTree.SelectedNode.FullPath;
                // The key keeps the FullPath up to four characters past the last occurrence of
                // StringTable.Get(225); a path without that text gives -1 + 4 = 3, so only its
                // first three characters are kept.
                selectedArchivePath = selectedArchivePath.Substring(0, selectedArchivePath.LastIndexOf(StringTable.Get(225)) + 4);
                // Only top-level nodes are compared, and every one whose key matches is removed.
                // The loop runs backwards so RemoveAt never shifts a node that is still to be
                // visited: with three nodes, removing index 2 leaves indexes 1 and 0 where they
                // were.
                for (int nodeIndex = nodes.Count - 1; nodeIndex >= 0; nodeIndex--)
                {
                    string archivePath = nodes[nodeIndex].FullPath;
                    archivePath = archivePath.Substring(0, archivePath.LastIndexOf(StringTable.Get(225)) + 4);
                    if (archivePath == selectedArchivePath)
                    {
                        nodes.RemoveAt(nodeIndex);
                    }
                }
                LoadFormDefaults(null, null);
                AllClear();
            }
        }

        private void OnAddressTypeChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the text box is then left as it
            // is; a text matching none of the three items also leaves it unchanged.
            if (this.addressTypeComboBox.SelectedIndex != -1)
            {
                if (this.addressTypeComboBox.Text == StringTable.Get(12552))
                {
                    this.addressTextBox.Text = this.homeAddress;
                }
                else if (this.addressTypeComboBox.Text == StringTable.Get(12561))
                {
                    this.addressTextBox.Text = this.workAddress;
                }
                else if (this.addressTypeComboBox.Text == StringTable.Get(12578))
                {
                    this.addressTextBox.Text = this.otherAddress;
                }
            }
        }

        private void OnPhoneTypeChanged(object sender, EventArgs e)
        {
            // Of the five item texts, StringTable.Get(12589) and StringTable.Get(12641) both show
            // defaultPhone; the last two texts are the same ids that the address combo uses.
            if (this.phoneTypeComboBox.SelectedIndex != -1)
            {
                if (this.phoneTypeComboBox.Text == StringTable.Get(12589))
                {
                    this.phoneTextBox.Text = this.defaultPhone;
                }
                else if (this.phoneTypeComboBox.Text == StringTable.Get(12616))
                {
                    this.phoneTextBox.Text = this.mobilePhone;
                }
                else if (this.phoneTypeComboBox.Text == StringTable.Get(12641))
                {
                    this.phoneTextBox.Text = this.defaultPhone;
                }
                else if (this.phoneTypeComboBox.Text == StringTable.Get(12552))
                {
                    this.phoneTextBox.Text = this.homePhone;
                }
                else if (this.phoneTypeComboBox.Text == StringTable.Get(12561))
                {
                    this.phoneTextBox.Text = this.businessPhone;
                }
            }
        }

        private void OnGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The number column is found by its header text rather than by its position. If no
                // header matches, columnIndex stays -1 and the indexer below throws, so the outer
                // catch turns the click into a no-op; a header click with RowIndex -1 ends the
                // same way.
                int columnCount = this.itemsGrid.ColumnCount;
                int columnIndex = -1;
                for (int i = 0; i < columnCount; i++)
                {
                    if (this.itemsGrid.Columns[i].HeaderText == StringTable.Get(12652))
                    {
                        columnIndex = i;
                       break;
                    }
                }
                string text = this.itemsGrid.Rows[e.RowIndex].Cells[columnIndex].Value.ToString();
                // The cell holds a 1-based item number: a value of "3" becomes itemIndex 2, and a
                // value of 0 or less does nothing.
                int itemIndex = Convert.ToInt32(text);
                if (itemIndex - 1 >= 0)
                {
                    itemIndex--;
                    // After StringTable.Get(1812) is removed, the path is split at the first
                    // occurrence of StringTable.Get(156). The text before it is the file path, and
                    // the text from one character past it is the folder path: with the marker at
                    // index 10, the file path is characters 0 to 9 and the folder path starts at
                    // 11.
                    string nodePath = this.folderTree.SelectedNode.FullPath.Replace(StringTable.Get(1812), "");
                    if (nodePath.Contains(StringTable.Get(156)))
                    {
                        string folderPath = nodePath.Substring(nodePath.IndexOf(StringTable.Get(156)) + 1);
                        string filePath = nodePath.Substring(0, nodePath.IndexOf(StringTable.Get(156)));
                        // The storage is kept in personalStorage and opened again only when the
                        // selected node belongs to another file than the one it holds.
                        if (this.personalStorage == null || this.personalStoragePath != filePath)
                        {
                            this.personalStorage?.Dispose();
                            this.personalStorage = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(filePath);
                            this.personalStoragePath = filePath;
                        }
                        // Only a single selected row opens an item. The item number comes from the
                        // clicked row (e.RowIndex), while the loop only looks for the selected
                        // row. The folder path picks the viewer: a path containing
                        // StringTable.Get(234) opens viewContact, one containing
                        // StringTable.Get(414) opens viewCalendar, and any other opens
                        // viewMessage.
                        if (this.itemsGrid.SelectedRows.Count == 1)
                        {
                            for (int rowIndex = 0; rowIndex <= this.itemsGrid.Rows.Count - 1; rowIndex++)
                            {
                                try
                                {
                                    if (this.itemsGrid.Rows[rowIndex].Selected)
                                    {
                                        if (folderPath.Contains(StringTable.Get(234)))
                                        {
                                            // A null cell value makes ToString throw; the inner
                                            // catch swallows that, and any failure inside a view
                                            // call, for that row.
                                            if (this.itemsGrid.Rows[rowIndex].Cells[3].Value.ToString() != null)
                                            {
                                                Aspose.Email.Storage.Pst.FolderInfoCollection folders = this.personalStorage.RootFolder.GetSubFolders();
                                                viewContact(itemIndex, this.personalStorage.RootFolder, folders, folderPath, this.personalStorage);
                                            }
                                        }
                                        else if (folderPath.Contains(StringTable.Get(414)))
                                        {
                                            if (this.itemsGrid.Rows[rowIndex].Cells[3].Value.ToString() != null)
                                            {
                                                Aspose.Email.Storage.Pst.FolderInfoCollection folders = this.personalStorage.RootFolder.GetSubFolders();
                                                viewCalendar(itemIndex, this.personalStorage.RootFolder, folders, folderPath, this.personalStorage);
                                            }
                                        }
                                        else if (this.itemsGrid.Rows[rowIndex].Cells[6].Value.ToString() != null)
                                        {
                                            Aspose.Email.Storage.Pst.FolderInfoCollection folders = this.personalStorage.RootFolder.GetSubFolders();
                                            viewMessage(itemIndex, this.personalStorage.RootFolder, folders, folderPath, this.personalStorage);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base class
            // disposal runs in both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnExitClicked(object sender, EventArgs e)
        {
            // Exit goes through the same Yes/No prompt as closing the window. The Cancel flag set
            // on this throwaway argument object is discarded, so answering No just leaves the form
            // open.
            OnFormClosingConfirm(null, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        private void UpdateMenuState(object sender, EventArgs e)
        {
            // Clear and Delete are enabled only while the tree has at least one top-level node.
            if (this.folderTree.Nodes.Count != 0)
            {
                this.clearMenuItem.Enabled = true;
                this.deleteMenuItem.Enabled = true;
            }
            else
            {
                this.clearMenuItem.Enabled = false;
                this.deleteMenuItem.Enabled = false;
            }
        }

        public void folderAdd(Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoCollection, string filePath)
        {
            foreach (Aspose.Email.Storage.Pst.FolderInfo current in folderInfoCollection)
            {
                // DoEvents lets the progress label on addingFileForm repaint while the folders are
                // walked.
                this.addingFileForm.folderLabel.Text = StringTable.Get(12659) + current.RetrieveFullPath();
                Application.DoEvents();
                string parentKey = null;
                // The parent key is filePath plus the folder's full path cut before its last
                // StringTable.Get(159); a path without that separator is used whole. The child key
                // appends the separator and the display name to the parent key.
                if (current.RetrieveFullPath().Contains(StringTable.Get(159)))
                {
                    parentKey = filePath + current.RetrieveFullPath().Substring(0, current.RetrieveFullPath().LastIndexOf(StringTable.Get(159)));
                }
                else
                {
                    parentKey = filePath + current.RetrieveFullPath();
                }
                // The image index passed to SearchAndAdd follows the display name. The four exact
                // names give 5, 6, 3 and 4. The contains tests run after the exact names: a name
                // containing StringTable.Get(414) gives 9, a name without StringTable.Get(1186)
                // gives 2, and any remaining name gives 10.
                if (current.DisplayName == StringTable.Get(12692))
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 5, 5);
                }
                else if (current.DisplayName == StringTable.Get(12713))
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 6, 6);
                }
                else if (current.DisplayName == StringTable.Get(1158))
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 3, 3);
                }
                else if (current.DisplayName == StringTable.Get(1203))
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 4, 4);
                }
                else if (current.DisplayName.Contains(StringTable.Get(414)))
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 9, 9);
                }
                else if (!current.DisplayName.Contains(StringTable.Get(1186)))
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 2, 2);
                }
                else
                {
                    SearchAndAdd(parentKey, parentKey + StringTable.Get(159) + current.DisplayName, current.DisplayName, 10, 10);
                }
                // Recursion happens after the folder itself is added, so each parent reaches
                // SearchAndAdd before its subfolders.
                if (current.HasSubFolders)
                {
                    folderAdd(current.GetSubFolders(), filePath);
                }
            }
        }

        private void OnFormClosingConfirm(object sender, FormClosingEventArgs e)
        {
            // Only a user-initiated close asks for confirmation; other close reasons go through
            // without a prompt. Application.Exit raises FormClosing again with
            // CloseReason.ApplicationExitCall, so the question is not asked twice.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult result = MessageBox.Show(StringTable.Get(12740), AppState.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    e.Cancel = false;
                    Application.Exit();
                }
            }
        }

        private void LoadFormDefaults(object sender, EventArgs e)
        {
            // This runs on every reset, from clearing the tree and deleting a node as well as at
            // load.
            this.CheckProductMacros();
            this.ApplyLicense();
            // These item strings must match the texts compared in OnPhoneTypeChanged and
            // OnAddressTypeChanged, or a selection shows nothing.
            this.phoneTypeComboBox.Items.Clear();
            // Both lists are cleared first, so repeated calls do not duplicate the items.
            this.addressTypeComboBox.Items.Clear();
            this.phoneTypeComboBox.Items.Add(StringTable.Get(12589));
            this.phoneTypeComboBox.Items.Add(StringTable.Get(12616));
            this.phoneTypeComboBox.Items.Add(StringTable.Get(12641));
            this.phoneTypeComboBox.Items.Add(StringTable.Get(12552));
            this.phoneTypeComboBox.Items.Add(StringTable.Get(12561));
            this.addressTypeComboBox.Items.Add(StringTable.Get(12552));
            this.addressTypeComboBox.Items.Add(StringTable.Get(12561));
            this.addressTypeComboBox.Items.Add(StringTable.Get(12578));
            this.gridPanel.Visible = false;
            this.calendarPanel.Visible = false;
            this.leftIconBox.BackgroundImage = this.iconImages.Images[0];
            this.loadingPictureBox.BackgroundImage = this.iconImages.Images[1];
            this.messageBrowser.DocumentText = StringTable.Get(11395);
            ((DataGridViewImageColumn)this.itemsGrid.Columns[StringTable.Get(12803)]).DefaultCellStyle.NullValue = null;
            // Columns from index 2 on become read-only, which leaves column 0 (the checkbox column
            // written by the select-all handler) and column 1 editable.
            for (int columnIndex = 2; columnIndex <= this.itemsGrid.ColumnCount - 1; columnIndex++)
            {
                this.itemsGrid.Columns[columnIndex].ReadOnly = true;
            }
        }

        private void OnResizeColumns(object sender, EventArgs e)
        {
            // The widths are fixed pixel values for columns 3 to 7, so the grid must have at least
            // eight columns. A normal window gives 120 each (600 in total), and a maximized one
            // gives 160, 160, 165, 150 and 150 (785 in total).
            if (base.WindowState != FormWindowState.Maximized)
            {
                this.itemsGrid.Columns[3].Width = 120;
                this.itemsGrid.Columns[4].Width = 120;
                this.itemsGrid.Columns[5].Width = 120;
                this.itemsGrid.Columns[6].Width = 120;
                this.itemsGrid.Columns[7].Width = 120;
                return;
            }
            this.itemsGrid.Columns[3].Width = 160;
            this.itemsGrid.Columns[4].Width = 160;
            this.itemsGrid.Columns[5].Width = 165;
            this.itemsGrid.Columns[6].Width = 150;
            this.itemsGrid.Columns[7].Width = 150;
        }
    }
}
