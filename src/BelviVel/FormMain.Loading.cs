/*
 * Fills the main window's item grid from a personal storage archive, and sets the licence flags
 * and window title. loadMessage, loadCalendar and loadContact each walk a folder collection
 * recursively and find the folder whose full path matches the requested one. They read its
 * contents in pages of 100 and hand each item, with a running count, to AddMessageRow,
 * AddCalendarRow or AddContactRow. Those row methods, SetProgressMaximum and FinishLoading re-run
 * themselves through Invoke when called off the window's thread, and all of them share
 * personalStorage, the grid, the count label and the progress bar. CheckProductMacros writes
 * AppState's licence flags, which ExportState reads, and CollectCheckedNodes fills
 * AppState.SelectedFolders from the folder tree's checks.
 */
using System;
using System.IO;
using System.Runtime;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Aspose.Email.Storage.Pst;
using Microsoft.Win32;
using Aspose.Email;
using Aspose.Email.Mapi;
using PstExport;


namespace BelviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns a new array of the same length in which each byte is XORed with iValue, leaving
        /// szData unchanged. Convert.ToByte throws OverflowException when a result falls outside 0
        /// to 255, which cannot happen for an iValue from 0 to 255. Example: 65 XOR 10 gives 75,
        /// and XORing 75 with 10 gives 65 back.
        /// </summary>
        public byte[] GetBytes(byte[] szData, int iValue)
        {
            byte[] bytes = new byte[szData.Length];
            for (int i = 0; i < szData.Length; i++)
            {
                bytes[i] = Convert.ToByte(szData[i] ^ iValue);
            }

            return bytes;
        }

        /// <summary>
        /// Sets AppState's licence flags from a registry key under HKEY_CLASSES_ROOT, then picks
        /// the window title and returns true. All three flags start true and stay true when the key
        /// is missing or its value for entry 17294 is missing or empty. A non-empty value clears
        /// all three, and the value for entry 17321 may then set HasLicense, or HasLicense and
        /// IsFullVersion, back to true. Exceptions from the registry read are swallowed, the flags
        /// keep whatever was set so far, and the title step still runs.
        /// </summary>
        public Boolean CheckProductMacros()
        {
            AppState.IsRegistered = true;
            AppState.HasLicense = true;
            AppState.IsFullVersion = true;
            string Software;
            Software = StringTable.Get(17254);
            byte[] sc_Code;
            sc_Code = System.Text.Encoding.UTF8.GetBytes(Software);
            byte[] Bytelist;
            // ManualPath is the UTF-8 text of entry 17254 with every byte XORed with 10; it is the
            // subkey path opened next.
            Bytelist = GetBytes(sc_Code, 10);
            AppState.ManualPath = System.Text.Encoding.UTF8.GetString(Bytelist);

            // Check main reg key
            try
            {
                RegistryKey oRegistryKey;
                // OpenSubKey returns null for a key that does not exist, which skips the whole
                // check and leaves all three flags true.
                oRegistryKey = Registry.ClassesRoot.OpenSubKey(AppState.ManualPath);
                if (oRegistryKey != null)
                {
                    object regVal;
                    // A failure while reading entry 17277 leaves RegistryValue as it was and does
                    // not stop the licence check that follows.
                    try
                    {
                        regVal = oRegistryKey.GetValue(StringTable.Get(17277));
                        if (regVal != null)
                        {
                            if (regVal.ToString() != "")
                                AppState.RegistryValue = regVal.ToString();
                        }
                    }
                    catch
                    {
                    }

                    regVal = oRegistryKey.GetValue(StringTable.Get(17294));
                    if (regVal != null)
                    {
                        if (regVal.ToString() != "")
                        {
                            AppState.IsRegistered = false;
                            AppState.HasLicense = false;
                            AppState.IsFullVersion = false;
                            // Only the three matches below change the flags. Any other value, or a
                            // missing or empty one, leaves HasLicense and IsFullVersion false, and
                            // only entry 8801 restores IsFullVersion.
                            regVal = oRegistryKey.GetValue(StringTable.Get(17321));
                            if (regVal != null)
                                if (regVal.ToString() != "")
                                {
                                    String regString = string.Empty;
                                    regString = regVal.ToString();
                                    if (regString == StringTable.Get(17330))
                                        AppState.HasLicense = false;
                                    else if (regString == StringTable.Get(17333))
                                        AppState.HasLicense = true;
                                    else if (regString == StringTable.Get(8801))
                                    {
                                        AppState.HasLicense = true;
                                        AppState.IsFullVersion = true;
                                    }
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // ExportState exposes IsRegistered as LimitEnabled, so this branch choice and the
            // export's LimitEnabled always agree.
            if (AppState.IsRegistered)
            {
                AppState.ProductName = StringTable.Get(17336);
                AppState.WindowTitle = StringTable.Get(17399);
            }
            else
            {
                AppState.ProductName = StringTable.Get(17336);
                if ((AppState.HasLicense) && (AppState.IsFullVersion))
                    AppState.WindowTitle = StringTable.Get(17486);
                else if (AppState.HasLicense)
                {
                    AppState.WindowTitle = StringTable.Get(17601);
                }
                else
                {
                    AppState.WindowTitle = StringTable.Get(17712);
                }

                // Only this branch hides the purchase button and moves the licence button to (463,
                // -3); the other branch leaves both where they are.
                purchaseButton.Visible = false;
                licenseButton.Location = new System.Drawing.Point(463, -3);
            }

            this.Text = AppState.WindowTitle;
            return true;
        }

        /// <summary>
        /// Decodes entry 17823 from Base64, turns it into UTF-8 text and back into bytes, and hands
        /// those bytes to Aspose.Email as its licence through a memory stream.
        /// Convert.FromBase64String throws FormatException on text that is not valid Base64, and
        /// nothing here catches it, so the caller sees that failure.
        /// </summary>
        private void ApplyLicense()
        {
            string licenseScript;
            licenseScript = StringTable.Get(17823);
            var licenseDecode = Convert.FromBase64String(licenseScript);
            var licenseStr = System.Text.Encoding.UTF8.GetString(licenseDecode);
            byte[] licenseResult = Encoding.UTF8.GetBytes(licenseStr);

            MemoryStream licenseStream = new MemoryStream(licenseResult);
            Aspose.Email.License licenseCheck = new Aspose.Email.License();
            licenseCheck.SetLicense(licenseStream);
        }

        /// <summary>
        /// Searches folderInfoCollection and, recursively, every subfolder for a folder whose full
        /// path equals fldrPath once entry 159 is replaced with entry 156, and adds that folder's
        /// items as calendar rows. folderInfoParent must be the folder that holds the collection,
        /// because the match is reopened from it by display name. An exception in one folder is
        /// swallowed, and the walk goes on with the next sibling.
        /// </summary>
        public void loadCalendar(FolderInfo folderInfoParent, FolderInfoCollection folderInfoCollection, string fldrPath, PersonalStorage ost)
        {
            MessageInfoCollection messageInfoCollection;

            foreach (FolderInfo folderInfo in folderInfoCollection)
            {
                try
                {
                    if (fldrPath == folderInfo.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                    {
                        FolderInfo sourceFolder;
                        int i;
                        int j;
                        sourceFolder = folderInfoParent.GetSubFolder(folderInfo.DisplayName);
                        i = 0;
                        loadingItems = true;
                        j = sourceFolder.ContentCount;
                        SetProgressMaximum(j);
                        // Contents are fetched 100 at a time, starting at i, which counts the
                        // items handed on so far. Example: a ContentCount of 250 reads pages at 0,
                        // 100 and 200 and ends with i at 250, equal to the progress maximum.
                        // cancelRequested is tested before each page and before each item.
                        while (!cancelRequested & i < j)
                        {
                            messageInfoCollection = sourceFolder.GetContents(i, 100);
                            foreach (MessageInfo messageInfo in messageInfoCollection)
                            {
                                try
                                {
                                    if (!cancelRequested)
                                    {
                                        // i is raised before the row is added, so rows are
                                        // numbered from 1, and a row that fails still uses up its
                                        // number.
                                        i++;
                                        AddCalendarRow(messageInfo, i);
                                        // DoEvents lets the window handle queued input and repaint
                                        // between items while this loop holds the calling thread.
                                        Application.DoEvents();
                                    }
                                    else
                                        break;
                                }
                                catch { }
                            }
                        }
                        loadingItems = false;
                    }

                    // The walk goes below every folder, matched or not, with that folder as the
                    // new parent, so every folder whose path matches is loaded in turn.
                    if (folderInfo.HasSubFolders)
                        loadCalendar(folderInfo, folderInfo.GetSubFolders(), fldrPath, ost);

                }
                catch { }
            }
        }

        /// <summary>
        /// Same walk, paging and cancel checks as loadCalendar, but each item becomes a contact row
        /// through AddContactRow.
        /// </summary>
        public void loadContact(FolderInfo folderInfoParent, FolderInfoCollection folderInfoCollection, string fldrPath, PersonalStorage ost)
        {
            MessageInfoCollection messageInfoCollection;
            foreach (FolderInfo folderInfo in folderInfoCollection)
            {

                try
                {
                    if (fldrPath == folderInfo.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                    {
                        FolderInfo sourceFolder;
                        int i;
                        int j;
                        sourceFolder = folderInfoParent.GetSubFolder(folderInfo.DisplayName);
                        i = 0;
                        loadingItems = true;
                        j = sourceFolder.ContentCount;
                        SetProgressMaximum(j);
                        while (!cancelRequested & i < j)
                        {
                            messageInfoCollection = sourceFolder.GetContents(i, 100);
                            foreach (MessageInfo messageInfo in messageInfoCollection)
                            {
                                try
                                {
                                    if (!cancelRequested)
                                    {
                                        i++;
                                        AddContactRow(messageInfo, i);
                                        Application.DoEvents();
                                    }
                                    else
                                        break;
                                }
                                catch { }

                            }
                        }
                        loadingItems = false;
                    }

                    if (folderInfo.HasSubFolders)
                        loadContact(folderInfo, folderInfo.GetSubFolders(), fldrPath, ost);

                }
                catch { }
            }
        }
        /// <summary>
        /// Restores the window after a load: hides the cancel button, loading label and progress
        /// bar, and re-enables the grid and folder tree. Called from another thread, it re-runs
        /// itself through Invoke, which waits until the window's thread has run it. Errors are
        /// swallowed.
        /// </summary>
        private void FinishLoading()
        {
            try
            {
                if (this.progressBar.InvokeRequired == false)
                {
                    this.cancelButton.Visible = false;
                    this.itemsGrid.Enabled = true;
                    folderTree.Enabled = true;
                    loadingLabel.Visible = false;
                    progressBar.Visible = false;
                }
                else
                {
                    FinishLoadingDelegate finishLoading = new FinishLoadingDelegate(FinishLoading);
                    this.Invoke(finishLoading);
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs OnResizeColumns and then sets the progress bar's maximum to the item count; from
        /// another thread it passes the count through Invoke. The maximum has to be set before rows
        /// arrive, because the row methods write the running count to progressBar.Value.
        /// </summary>
        private void SetProgressMaximum(int maximum)
        {
            try
            {
                if (this.progressBar.InvokeRequired == false)
                {
                    OnResizeColumns(null, null);
                    progressBar.Maximum = maximum;
                }
                else
                {
                    FormMain.MailCountHandler handler = new FormMain.MailCountHandler(SetProgressMaximum);
                    this.Invoke(handler, maximum);
                }
            }
            catch { }
        }
        /// <summary>
        /// Extracts the message, its attachments and its PR_MESSAGE_FLAGS value, then adds a row.
        /// The row holds image 21 when the read bit is set and image 20 otherwise, and attachment
        /// image 0 only when there are attachments. Then come the count, sender address, To line,
        /// subject, submit time, delivery time and a last column that is always 0. Any failure is
        /// swallowed, so that message gets no row while the caller's count still moves on.
        /// </summary>
        private void AddMessageRow(MessageInfo messageInfo, int count)
        {
            try
            {
                if (this.itemsGrid.InvokeRequired == false)
                {
                    long longer = 0;
                    MapiMessage mapiMessage = personalStorage.ExtractMessage(messageInfo);
                    MapiAttachmentCollection oMapiAttachmentCollection = personalStorage.ExtractAttachments(messageInfo);
                    // The property is looked up by entry ID, which MessageInfo holds as Base64
                    // text. Example: flags 5 (binary 101) has bit 0x1 set and shows image 21,
                    // while flags 4 shows image 20.
                    int messageFlags = personalStorage.ExtractProperty(Convert.FromBase64String(messageInfo.EntryIdString), MapiPropertyTag.PR_MESSAGE_FLAGS).GetInt32();
                    if ((messageFlags & 1) == 1)
                    {
                        if (oMapiAttachmentCollection.Count == 0)
                        {
                            this.itemsGrid.Rows.Add(null, this.iconImages.Images[21], null
                                , count.ToString(), mapiMessage.SenderEmailAddress, mapiMessage.DisplayTo, mapiMessage.Subject, mapiMessage.ClientSubmitTime, mapiMessage.DeliveryTime, longer.ToString());
                        }
                        else
                        {
                            this.itemsGrid.Rows.Add(null, this.iconImages.Images[21], this.iconImages.Images[0], count.ToString(), mapiMessage.SenderEmailAddress, mapiMessage.DisplayTo, mapiMessage.Subject, mapiMessage.ClientSubmitTime, mapiMessage.DeliveryTime, longer.ToString());
                        }
                    }
                    else
                    {
                        if (oMapiAttachmentCollection.Count == 0)
                        {
                            this.itemsGrid.Rows.Add(null, this.iconImages.Images[20], null
                                , count.ToString(), mapiMessage.SenderEmailAddress, mapiMessage.DisplayTo, mapiMessage.Subject, mapiMessage.ClientSubmitTime, mapiMessage.DeliveryTime, longer.ToString());
                        }
                        else
                        {
                            this.itemsGrid.Rows.Add(null, this.iconImages.Images[20], this.iconImages.Images[0], count.ToString(), mapiMessage.SenderEmailAddress, mapiMessage.DisplayTo, mapiMessage.Subject, mapiMessage.ClientSubmitTime, mapiMessage.DeliveryTime, longer.ToString());
                        }
                    }
                    // ProgressBar.Value throws when count exceeds the maximum from
                    // SetProgressMaximum; that exception is swallowed after the row and the label
                    // have already been updated.
                    itemCountLabel.Text = count.ToString();
                    progressBar.Value = count;
                }
                else
                {
                    // Off the window's thread the call is replayed through Invoke with the same
                    // arguments, so the grid is only touched on the thread that owns it.
                    AddMessageRowDelegate addRow = new AddMessageRowDelegate(AddMessageRow);
                    this.Invoke(addRow, messageInfo, count);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the extracted message to a calendar item and adds a row: image 9, the
        /// attachment image only when there are attachments, then count, subject, location, start,
        /// end and categories. An item that is not a calendar casts to null, and the resulting
        /// exception is swallowed, so no row is added.
        /// </summary>
        private void AddCalendarRow(MessageInfo messageInfo, int count)
        {
            try
            {
                if (this.itemsGrid.InvokeRequired == false)
                {
                    MapiMessage mapiMessage = personalStorage.ExtractMessage(messageInfo);
                    var newMapiCalendar = mapiMessage.ToMapiMessageItem() as MapiCalendar;
                    MapiAttachmentCollection attachmentsCalendar = personalStorage.ExtractAttachments(messageInfo);
                    if (attachmentsCalendar.Count == 0)
                    {
                        this.itemsGrid.Rows.Add(null, this.iconImages.Images[9], null
                            , count.ToString(), newMapiCalendar.Subject, newMapiCalendar.Location, newMapiCalendar.StartDate, newMapiCalendar.EndDate, newMapiCalendar.Categories);
                    }
                    else
                    {
                        this.itemsGrid.Rows.Add(null, this.iconImages.Images[9]
                            , this.iconImages.Images[0], count.ToString(), newMapiCalendar.Subject, newMapiCalendar.Location, newMapiCalendar.StartDate, newMapiCalendar.EndDate, newMapiCalendar.Categories);
                    }
                    itemCountLabel.Text = count.ToString();
                    progressBar.Value = count;
                }
                else
                {
                    AddCalendarRowDelegate addRow = new AddCalendarRowDelegate(AddCalendarRow);
                    this.Invoke(addRow, messageInfo, count);
                }
            }
            catch { }
        }
        /// <summary>
        /// Contact variant of AddCalendarRow: image 19, then display name, companies, file-under
        /// name and business, home and mobile numbers. A non-contact item casts to null and is
        /// skipped the same way.
        /// </summary>
        private void AddContactRow(MessageInfo messageInfo, int count)
        {
            try
            {
                if (itemsGrid.InvokeRequired == false)
                {
                    MapiMessage mapiMessage = personalStorage.ExtractMessage(messageInfo);
                    var mapiContact = mapiMessage.ToMapiMessageItem() as MapiContact;
                    MapiAttachmentCollection contactAttachments = personalStorage.ExtractAttachments(messageInfo);
                    if (contactAttachments.Count == 0)
                    {
                        this.itemsGrid.Rows.Add(null, this.iconImages.Images[19], null
                            , count.ToString(), mapiContact.NameInfo.DisplayName, mapiContact.Companies, mapiContact.NameInfo.FileUnder
                            , mapiContact.Telephones.BusinessTelephoneNumber, mapiContact.Telephones.HomeTelephoneNumber
                            , mapiContact.Telephones.MobileTelephoneNumber);
                    }
                    else
                    {
                        this.itemsGrid.Rows.Add(null, this.iconImages.Images[19]
                            , this.iconImages.Images[0], count.ToString(), mapiContact.NameInfo.DisplayName, mapiContact.Companies
                            , mapiContact.NameInfo.FileUnder
                            , mapiContact.Telephones.BusinessTelephoneNumber, mapiContact.Telephones.HomeTelephoneNumber
                            , mapiContact.Telephones.MobileTelephoneNumber);
                    }
                    itemCountLabel.Text = count.ToString();
                    progressBar.Value = count;
                }
                else
                {
                    AddContactRowDelegate addRow = new AddContactRowDelegate(AddContactRow);
                    this.Invoke(addRow, messageInfo, count);
                }
            }
            catch { }
        }
        /// <summary>
        /// Same walk and paging as loadCalendar, using AddMessageRow, but with no try around each
        /// folder. An exception from a path lookup or a subfolder leaves the whole walk, and
        /// LoadFolderMessages catches it.
        /// </summary>
        public void loadMessage(FolderInfo folderInfoParent, FolderInfoCollection folderInfoCollection, string fldrPath, PersonalStorage ost)
        {
            MessageInfoCollection messageInfoCollection;
            foreach (FolderInfo folderInfo in folderInfoCollection)
            {
                if (fldrPath == folderInfo.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    FolderInfo sourceFolder;
                    int i;
                    int j;
                    sourceFolder = folderInfoParent.GetSubFolder(folderInfo.DisplayName);
                    i = 0;
                    loadingItems = true;
                    j = sourceFolder.ContentCount;
                    SetProgressMaximum(j);
                    while (!cancelRequested & i < j)
                    {
                        messageInfoCollection = sourceFolder.GetContents(i, 100);
                        foreach (MessageInfo messageInfo in messageInfoCollection)
                        {
                            try
                            {
                                if (!cancelRequested)
                                {
                                    i++;
                                    AddMessageRow(messageInfo, i);
                                    Application.DoEvents();
                                }
                                else
                                    break;
                            }
                            catch { }
                        }
                    }
                    loadingItems = false;
                }
                if (folderInfo.HasSubFolders)
                    loadMessage(folderInfo, folderInfo.GetSubFolders(), fldrPath, ost);
            }
        }
        /// <summary>
        /// Adds a path to AppState.SelectedFolders, the same list as Selection and SelectedDates,
        /// for every checked node in this subtree, and recurses into all children whether or not
        /// the parent is checked. A path without entry 156 is added whole and can be added more
        /// than once. A path containing it is split at its first occurrence: the part before is
        /// added once, and the text from one character after the start of that occurrence is added
        /// too. Example: if the separator were a single character such as /, Root/Inbox would add
        /// Root (if absent) and Inbox.
        /// </summary>
        public void CollectCheckedNodes(System.Windows.Forms.TreeNode oParentNode)
        {
            string selectedNodes;
            if (oParentNode.Checked == true)
            {
                if (!oParentNode.FullPath.Contains(StringTable.Get(156)))
                    AppState.SelectedFolders.Add(oParentNode.FullPath);
                else
                {
                    selectedNodes = oParentNode.FullPath.Substring(0, oParentNode.FullPath.IndexOf(StringTable.Get(156)));
                    if (!AppState.SelectedFolders.Contains(selectedNodes))
                        AppState.SelectedFolders.Add(selectedNodes);
                    AppState.SelectedFolders.Add(oParentNode.FullPath.Substring(oParentNode.FullPath.IndexOf(StringTable.Get(156)) + 1));
                }
            }
            foreach (System.Windows.Forms.TreeNode oSubNode in oParentNode.Nodes)
            {
                CollectCheckedNodes(oSubNode);
            }
        }
        /// <summary>
        /// Finds the first node anywhere in the folder tree whose Name is searchKey. Unless that
        /// node already has a child keyed srchValue, it adds one with text txtValue, imgValue as
        /// image index and imageindex as selected-image index. The new node becomes lastAddedNode
        /// and is checked from code, which raises AfterCheck with Action Unknown, so
        /// OnFolderTreeAfterCheck does not cascade it. With no match or an existing key, the tree
        /// and lastAddedNode stay unchanged.
        /// </summary>
        public void SearchAndAdd(string searchKey, string srchValue, string txtValue, int imgValue, int imageindex)
        {
            var nodes = this.folderTree.Nodes.Find(searchKey, true);
            if (nodes.Length > 0)
            {
                if (!nodes[0].Nodes.ContainsKey(srchValue))
                {
                    lastAddedNode = nodes[0].Nodes.Add(srchValue, txtValue, imgValue, imageindex);
                    lastAddedNode.Checked = true;
                }
            }
        }
        /// <summary>
        /// Cascades a check only when the user made it. Checks set from code arrive with Action
        /// Unknown and are ignored here, so check changes made from code never start a cascade in
        /// this handler.
        /// </summary>
        private void OnFolderTreeAfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }

        /// <summary>
        /// loads message rows for the given folder path
        /// </summary>
        /// <param name="folderInfo"></param>
        /// <param name="fldrPath"></param>
        /// <param name="ost"></param>
        private void LoadFolderMessages(FolderInfoCollection folderInfo, string fldrPath, PersonalStorage ost)
        {
            try
            {
                // The storage's root folder is passed as the parent, so folderInfo has to be the
                // root's subfolders for a match to reopen. Any exception from the walk is
                // swallowed here, and the rows added so far stay in the grid.
                loadMessage(personalStorage.RootFolder, folderInfo, fldrPath, ost);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
