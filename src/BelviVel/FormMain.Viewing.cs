/*
 * Handles viewing in the main form. When a folder node in the tree is picked, it clears the grid
 * and picks one of three column layouts and panel arrangements from marker strings in the node's
 * path. It then hands the path to a background worker, which splits it into a storage file path
 * and an inner folder path, opens the file with Aspose's PersonalStorage and runs one of three
 * loaders. The view methods search the folder tree recursively for the folder whose path matches,
 * read the one item at a given row and fill the detail controls for a calendar entry, contact or
 * message, setting isLoaded when they end. Custom tree drawing keeps the selected node highlighted
 * after the tree loses focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using System.IO;
using PstExport;


namespace BelviVel
{
    public partial class FormMain : Form
    {
  
        /// <summary>
        /// Starts a load for the chosen folder node. It returns at once while loadWorker is busy,
        /// because RunWorkerAsync on a busy BackgroundWorker throws and would start a second load
        /// over the running one.
        /// </summary>
        private void OnFolderSelected(object sender, TreeViewEventArgs e)
        {
            // The empty catch swallows every exception, so a failure part way through leaves the
            // form with whatever panels and columns were already set.
            try
            {
                if (loadWorker != null)
                {
                    if (loadWorker.IsBusy)
                        return;
                }
                // Rows from the previous folder are dropped and cancelRequested is reset before
                // the new load, so an earlier cancel does not carry over to it.
                itemsGrid.Rows.Clear();
                cancelRequested = false;
                AllClear();
                // FullPath joins the texts of the node and its ancestors with the tree's path
                // separator. Removing the StringTable.Get(1812) text gives the string that
                // OnLoadPstWork later splits at the first StringTable.Get(156) marker.
                string nodePath = folderTree.SelectedNode.FullPath.Replace(StringTable.Get(1812), "");
                loadingLabel.Visible = true;
                progressBar.Visible = true;
                itemCountCaptionLabel.Visible = true;
                itemCountLabel.Visible = true;
                
                // Only paths holding the StringTable.Get(156) marker start a load. For any other
                // path the loading label, progress bar and count labels made visible above stay
                // shown and no worker runs.
                if (nodePath.Contains(StringTable.Get(156)))
                {
                    // Tree and grid are disabled so the selection cannot change while the worker
                    // reads the storage.
                    folderTree.Enabled = false;
                    itemsGrid.Enabled = false;
                    
                        // The order of tests matters and matches OnLoadPstWork. A path holding
                        // StringTable.Get(234) gets this layout and loadContact even if it also
                        // holds StringTable.Get(414). A path without either gets the second layout
                        // and loadMessage, and a path with only StringTable.Get(414) gets the
                        // third layout and loadCalendar.
                        if (nodePath.Contains(StringTable.Get(234)))
                        {
                            gridPanel.Visible = true;
                            calendarPanel.Visible = false;
                            // DoEvents lets the panel visibility changes paint before the grid
                            // columns are rebuilt.
                            Application.DoEvents();
                            // Setting ColumnCount adds or removes columns to reach ten. Columns 0
                            // to 2 keep the headers they already have, and only 3 onward are
                            // relabelled and resized here.
                            itemsGrid.ColumnCount = 10;
                            itemsGrid.Columns[3].HeaderText = StringTable.Get(12652);
                            itemsGrid.Columns[4].HeaderText = StringTable.Get(20433);
                            itemsGrid.Columns[5].HeaderText = StringTable.Get(20452);
                            itemsGrid.Columns[6].HeaderText = StringTable.Get(20467);
                            itemsGrid.Columns[7].HeaderText = StringTable.Get(20482);
                            itemsGrid.Columns[8].Width = 120;
                            itemsGrid.Columns[8].HeaderText = StringTable.Get(20511);
                            itemsGrid.Columns[9].Width = 130;
                            itemsGrid.Columns[9].HeaderText = StringTable.Get(12616);
                            cancelButton.Visible = true;
                        }
                        else if (!nodePath.Contains(StringTable.Get(414)))
                        {
                            // The message layout hides both the grid panel and the calendar panel
                            // and uses nine columns.
                            gridPanel.Visible = false;
                            calendarPanel.Visible = false;
                            itemsGrid.ColumnCount = 9;
                            itemsGrid.Columns[3].HeaderText = StringTable.Get(12652);
                            itemsGrid.Columns[4].HeaderText = StringTable.Get(3120);
                            itemsGrid.Columns[5].HeaderText = StringTable.Get(17161);
                            itemsGrid.Columns[6].HeaderText = StringTable.Get(2367);
                            itemsGrid.Columns[7].HeaderText = StringTable.Get(17181);
                            itemsGrid.Columns[8].Width = 120;
                            itemsGrid.Columns[8].HeaderText = StringTable.Get(17205);
                            cancelButton.Visible = true;
                        }
                        else
                        {
                            // The calendar layout shows both panels and gives the last of its nine
                            // columns a wider 200 pixel width.
                            gridPanel.Visible = true;
                            calendarPanel.Visible = true;
                            Application.DoEvents();
                            itemsGrid.ColumnCount = 9;
                            itemsGrid.Columns[3].HeaderText = StringTable.Get(12652);
                            itemsGrid.Columns[4].HeaderText = StringTable.Get(2367);
                            itemsGrid.Columns[5].HeaderText = StringTable.Get(20532);
                            itemsGrid.Columns[6].HeaderText = StringTable.Get(20549);
                            itemsGrid.Columns[7].HeaderText = StringTable.Get(20570);
                            itemsGrid.Columns[8].Width = 200;
                            itemsGrid.Columns[8].HeaderText = StringTable.Get(20587);
                            cancelButton.Visible = true;
                        }
                    
                     
                    // The node path is the worker's argument, and OnLoadPstWork reads it back from
                    // e.Argument.
                    loadWorker.RunWorkerAsync(nodePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Owner-draw handler for the folder tree. The non-short-circuit &amp; evaluates both
        /// tests, and only a selected node in an unfocused tree is drawn by hand. Its bounds are
        /// filled with the Highlight brush and its text drawn in HighlightText, so the selection
        /// stays visible after focus moves to the grid. Every other node uses default drawing.
        /// </summary>
        private void OnFolderTreeDraw(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node != null)
            {
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected & !e.Node.TreeView.Focused)
                {
                    System.Drawing.Font nodeFont = e.Node.NodeFont;
                    // A node without its own font falls back to the tree's font, so the text is
                    // never drawn with a null font.
                    if (nodeFont == null)
                    {
                        nodeFont = e.Node.TreeView.Font;
                    }
                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, System.Drawing.SystemColors.HighlightText, TextFormatFlags.Default);
                }
                else
                {
                    e.DrawDefault = true;
                }
            }
        }

        /// <summary>
        /// Recursive search over folderInfoCollection. Each folder's full path, with
        /// StringTable.Get(159) replaced by StringTable.Get(156), is compared to fldrPath. On a
        /// match, the folder is reopened by display name from folderInfoParent and the calendar
        /// item at row iActualRow is shown. A return only leaves the current level, so the loop of
        /// an outer call carries on through the remaining siblings.
        /// </summary>
        public void viewCalendar(int iActualRow, FolderInfo folderInfoParent, FolderInfoCollection folderInfoCollection, string fldrPath, PersonalStorage ost)
        {
            foreach (FolderInfo folder in folderInfoCollection)
            {
                if (fldrPath == folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                        FolderInfo subFolder = folderInfoParent.GetSubFolder(folder.DisplayName);
                        // GetContents(iActualRow, 1) asks for one item starting at index
                        // iActualRow. The while loop therefore runs at most once, and it returns
                        // after that item.
                        MessageInfoCollection contents = subFolder.GetContents(iActualRow, 1);
                        List<MessageInfo>.Enumerator enumerator2 = contents.GetEnumerator();
                        {
                            while (enumerator2.MoveNext())
                            {
                                MessageInfo messageInfo = enumerator2.Current;
                                // The cast requires the extracted item to be a calendar entry and
                                // throws if it is not.
                                MapiCalendar mapiCalendar = (MapiCalendar)ost.ExtractMessage(messageInfo).ToMapiMessageItem();
                                MapiAttachmentCollection mapiAttachmentCollection = ost.ExtractAttachments(messageInfo);
                                // attachmentNames stays null when there are no usable attachments,
                                // which leaves the attachments label blank.
                                string attachmentNames = null;
                                if (mapiAttachmentCollection.Count > 0)
                                {
                                    List<MapiAttachment>.Enumerator enumerator3 = mapiAttachmentCollection.GetEnumerator();
                                    {
                                        while (enumerator3.MoveNext())
                                        {
                                            MapiAttachment attachment = enumerator3.Current;
                                            // Names that are empty or contain the
                                            // StringTable.Get(3037) text are skipped, and the
                                            // StringTable.Get(2339) text is removed from the rest.
                                            // Two kept names, a and b, become a, then the
                                            // StringTable.Get(20608) separator, then b.
                                            if (!string.IsNullOrEmpty(attachment.LongFileName))
                                                if (!attachment.LongFileName.Contains(StringTable.Get(3037)))
                                                    attachmentNames = ((attachmentNames != null) ? (attachmentNames + StringTable.Get(20608) + attachment.LongFileName.Replace(StringTable.Get(2339), "")) : attachment.LongFileName.Replace(StringTable.Get(2339), ""));
                                        }
                                    }
                                }
                                Application.DoEvents();
                                // Shows the node path from its last StringTable.Get(159) text
                                // onward, with StringTable.Get(156) turned back into
                                // StringTable.Get(159). Substring relies on that text being
                                // present, because LastIndexOf gives -1 otherwise.
                                calendarFolderLabel.Text = folderTree.SelectedNode.FullPath.Substring(folderTree.SelectedNode.FullPath.LastIndexOf(StringTable.Get(159))).Replace(StringTable.Get(156), StringTable.Get(159));
                                calendarSubjectLabel.Text = mapiCalendar.Subject;
                                calendarLocationLabel.Text = mapiCalendar.Location;
                                // The date text is split at the first StringTable.Get(2361)
                                // occurrence, and the +1 skips a single character. If the
                                // separator sits at index 10, characters 0 to 9 go to the date box
                                // and those from 11 onward go to the time box. The end date is
                                // split the same way.
                                string startText = mapiCalendar.StartDate.ToString();
                                startDateTextBox.Text = startText.Substring(0, startText.IndexOf(StringTable.Get(2361)));
                                startTimeTextBox.Text = startText.Substring(startText.IndexOf(StringTable.Get(2361)) + 1);
                                string endText = mapiCalendar.EndDate.ToString();
                                endDateTextBox.Text = endText.Substring(0, endText.IndexOf(StringTable.Get(2361)));
                                endTimeTextBox.Text = endText.Substring(endText.IndexOf(StringTable.Get(2361)) + 1);
                                // With no recurrence the null-conditional yields null, so the
                                // label is blank.
                                recurrenceLabel.Text = mapiCalendar.Recurrence?.ClipStart.Date.ToString();
                                calendarAttachmentsLabel.Text = attachmentNames;
                                calendarBrowser.DocumentText = mapiCalendar.BodyHtml;
                                Application.DoEvents();
                                isLoaded = true;
                                return;
                            }
                        }
                }
                // Descends into this folder's own subfolders and passes the folder as the new
                // parent for the GetSubFolder lookup.
                if (folder.HasSubFolders)
                    viewCalendar(iActualRow, folder, folder.GetSubFolders(), fldrPath, ost);
            }
            // isLoaded is also set when no folder at this level matched.
            isLoaded = true;
        }

        /// <summary>
        /// Same recursive path search and single-row read as viewCalendar, but fills the contact
        /// controls. The extracted item must be a contact for the cast to succeed.
        /// </summary>
        public void viewContact(int iActualRow, FolderInfo folderInfoParent, FolderInfoCollection folderInfoCollection, string fldrPath, PersonalStorage ost)
        {
            foreach (FolderInfo folder in folderInfoCollection)
            {
                if (fldrPath == folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    
                        FolderInfo subFolder = folderInfoParent.GetSubFolder(folder.DisplayName);
                        MessageInfoCollection contents = subFolder.GetContents(iActualRow, 1);
                        List<MessageInfo>.Enumerator enumerator2 = contents.GetEnumerator();
                        {
                            while (enumerator2.MoveNext())
                            {
                                MessageInfo messageInfo = enumerator2.Current;
                                MapiContact mapiContact = (MapiContact)ost.ExtractMessage(messageInfo).ToMapiMessageItem();
                                Application.DoEvents();
                                // The address and phone type boxes are reset to their first
                                // choices, matching the home address and default phone shown
                                // below.
                                addressTypeComboBox.Text = StringTable.Get(12552);
                                phoneTypeComboBox.Text = StringTable.Get(12589);
                                displayNameTextBox.Text = mapiContact.NameInfo.DisplayName;
                                nicknameTextBox.Text = mapiContact.NameInfo.Nickname;
                                // The dates are compared as printed text. The two boxes are filled
                                // only when birthday and anniversary differ, and equal dates blank
                                // both boxes.
                                if (mapiContact.Events.Birthday.Date.ToString() != mapiContact.Events.WeddingAnniversary.Date.ToString())
                                {
                                    birthdayTextBox.Text = mapiContact.Events.Birthday.Date.ToString();
                                    anniversaryTextBox.Text = mapiContact.Events.WeddingAnniversary.Date.ToString();
                                }
                              
                                else
                                {
                                    birthdayTextBox.Text = "";
                                    anniversaryTextBox.Text = "";
                                }
                                spouseTextBox.Text = mapiContact.PersonalInfo.SpouseName;
                                phoneTextBox.Text = mapiContact.Telephones.DefaultTelephoneNumber;
                                // Every phone number is kept in a form field, not only the one
                                // displayed, so the values remain available after this method
                                // returns.
                                defaultPhone = mapiContact.Telephones.DefaultTelephoneNumber;
                                homePhone = mapiContact.Telephones.HomeTelephoneNumber;
                                businessPhone = mapiContact.Telephones.BusinessTelephoneNumber;
                                mobilePhone = mapiContact.Telephones.MobileTelephoneNumber;
                                pagerPhone = mapiContact.Telephones.PagerTelephoneNumber;

                                // The home address is displayed, while home, work and other
                                // addresses are stored in fields as the phone numbers are.
                                addressTextBox.Text = mapiContact.PhysicalAddresses.HomeAddress.Address;
                                homeAddress = mapiContact.PhysicalAddresses.HomeAddress.Address;
                                workAddress = mapiContact.PhysicalAddresses.WorkAddress.Address;
                                otherAddress = mapiContact.PhysicalAddresses.OtherAddress.Address;

                                // Only the first email address of the contact is shown.
                                emailTextBox.Text = mapiContact.ElectronicAddresses.Email1.EmailAddress;
                                notesTextBox.Text = mapiContact.PersonalInfo.Notes;
                                Application.DoEvents();
                                isLoaded = true;
                                return;
                            }
                        }
                }
                if (folder.HasSubFolders)
                    viewContact(iActualRow, folder, folder.GetSubFolders(), fldrPath, ost);
            }
            isLoaded = true;
        }

        /// <summary>
        /// Same recursive path search and single-row read as the other view methods, for mail
        /// items. The enumerators here are disposed in finally blocks even when the early return
        /// leaves the loop.
        /// </summary>
        public void viewMessage(int iActualRow, FolderInfo folderInfoParent, FolderInfoCollection folderInfoCollection, string fldrPath, PersonalStorage ost)
        {
            foreach (FolderInfo folder in folderInfoCollection)
            {
                if (fldrPath == folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                        FolderInfo subFolder = folderInfoParent.GetSubFolder(folder.DisplayName);
                        MessageInfoCollection contents = subFolder.GetContents(iActualRow, 1);
                        List<MessageInfo>.Enumerator enumerator2 = contents.GetEnumerator();
                        try
                        {
                            while (enumerator2.MoveNext())
                            {
                                MessageInfo messageInfo = enumerator2.Current;
                                MapiMessage mapiMessage = ost.ExtractMessage(messageInfo);
                                // Script errors from the message HTML are suppressed so the
                                // browser control shows no error dialogs.
                                messageBrowser.ScriptErrorsSuppressed = true;
                                // HTML bodies go in as HTML and any other body type goes in as its
                                // plain Body text.
                                if (mapiMessage.BodyType == BodyContentType.Html)
                                {
                                    messageBrowser.DocumentText = mapiMessage.BodyHtml;
                                }
                                else
                                {
                                    messageBrowser.DocumentText = mapiMessage.Body;
                                }
                                MapiAttachmentCollection mapiAttachmentCollection = ost.ExtractAttachments(messageInfo);
                                string attachmentNames = null;
                                if (mapiAttachmentCollection.Count > 0)
                                {
                                    // The temporary attachment folder is created when missing.
                                    // Otherwise files matching the StringTable.Get(20613) pattern
                                    // are deleted from the StringTable.Get(1308) folder, so
                                    // attachments of the previously viewed message do not remain
                                    // beside the new ones.
                                    if (!Directory.Exists(tempFolderPath + StringTable.Get(1285)))
                                    {
                                        Directory.CreateDirectory(tempFolderPath + StringTable.Get(1285));
                                    }
                                    else
                                    {
                                        DirectoryInfo attachmentFolder = new DirectoryInfo(tempFolderPath + StringTable.Get(1308));
                                        foreach (FileInfo fileInfo in attachmentFolder.GetFiles(StringTable.Get(20613)))
                                        {
                                            fileInfo.Delete();
                                        }
                                    }
                                    List<MapiAttachment>.Enumerator enumerator3 = mapiAttachmentCollection.GetEnumerator();
                                    try
                                    {
                                        while (enumerator3.MoveNext())
                                        {
                                            MapiAttachment attachment = enumerator3.Current;
                                            if (!string.IsNullOrEmpty(attachment.LongFileName))
                                            {
                                                if (!attachment.LongFileName.Contains(StringTable.Get(3037)))
                                                {
                                                    // Every kept name joins the label list, whether or
                                                    // not it is later saved to disk.
                                                    attachmentNames = ((attachmentNames != null) ? (attachmentNames + StringTable.Get(20608) + attachment.LongFileName.Replace(StringTable.Get(2339), "")) : attachment.LongFileName.Replace(StringTable.Get(2339), ""));
                                                    // Path.GetFileName drops any directory part of the
                                                    // attachment name, so the save target stays inside
                                                    // the temporary folder. Empty names and the "." and
                                                    // ".." entries are not saved.
                                                    string attachmentFileName = Path.GetFileName(attachment.LongFileName.Replace(StringTable.Get(2339), ""));
                                                    if (!string.IsNullOrEmpty(attachmentFileName) && attachmentFileName != "." && attachmentFileName != "..")
                                                    {
                                                        attachment.Save(tempFolderPath + StringTable.Get(1308) + attachmentFileName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        enumerator3.Dispose();
                                    }
                                    // The move button is shown whenever the message has any
                                    // attachment, even if none passed the name checks.
                                    moveFilesButton.Visible = true;
                                    moveFilesButton.Enabled = true;
                                }
                                else
                                {
                                    moveFilesButton.Visible = false;
                                    moveFilesButton.Enabled = false;
                                }
                                Application.DoEvents();
                                fromLabel.Text = mapiMessage.SenderEmailAddress;
                                toLabel.Text = mapiMessage.DisplayTo;
                                ccLabel.Text = mapiMessage.DisplayCc;
                                bccLabel.Text = mapiMessage.DisplayBcc;
                                subjectLabel.Text = mapiMessage.Subject;
                                dateLabel.Text = mapiMessage.DeliveryTime.ToString();
                                attachmentsLabel.Text = attachmentNames;
                                // isLoaded is set before returning, after the header labels are
                                // filled from the message.
                                isLoaded = true;
                                return;
                            }
                        }
                        finally
                        {
                            enumerator2.Dispose();
                        }
                }
                // Recursion runs when folderInfoParent reports subfolders and descends into the
                // current folder's subfolders, with that folder as the new parent.
                if (folderInfoParent.HasSubFolders)
                {
                    viewMessage(iActualRow, folder, folder.GetSubFolders(), fldrPath, ost);
                }
            }
            isLoaded = true;
        }

        private void OnAboutClicked(object sender, EventArgs e)
        {
            // The About form is shown modally, so the main form waits until it closes.
            new FormAbout().ShowDialog();
        }

        private void OnWebsiteClicked(object sender, EventArgs e)
        {
            // Process.Start hands the StringTable.Get(11964) string to the shell, which opens it
            // with the system's default handler.
            System.Diagnostics.Process.Start(StringTable.Get(11964));
        }

        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private delegate void FinishLoadingDelegate();

        private void OnSupportLinkClicked(object sender, EventArgs e)
        {
            // Opens the same StringTable.Get(11964) target as OnWebsiteClicked.
            System.Diagnostics.Process.Start(StringTable.Get(11964));
        }

        /// <summary>
        /// DoWork handler that runs on the worker thread. The empty catch keeps any exception from
        /// reaching the BackgroundWorker, so the completed event never sees an error.
        /// </summary>
        private void OnLoadPstWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string nodePath = (string)e.Argument;
                
                if (nodePath.Contains(StringTable.Get(156)))
                {
                        // Splits at the first StringTable.Get(156) marker, whose length the +1
                        // takes to be one character. For a path F, marker, A, marker, B, filePath
                        // is F and folderPath is A, marker, B.
                        string folderPath = nodePath.Substring(nodePath.IndexOf(StringTable.Get(156)) + 1);
                        string filePath = nodePath.Substring(0, nodePath.IndexOf(StringTable.Get(156)));
                        // Any storage opened by an earlier load is disposed first, so its file is
                        // released before the next one is opened and stored in personalStorage.
                        if (personalStorage != null)
                        {
                            personalStorage.Dispose();
                            personalStorage = null;
                        }
                        personalStorage = PersonalStorage.FromFile(filePath);
                        personalStoragePath = filePath;
                        FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
                        // Uses the same test order as OnFolderSelected, so each loader runs under
                        // the column layout prepared for it. After each loader
                        // OnGridCellMouseClick is called with null sender and arguments.
                        if (nodePath.Contains(StringTable.Get(234)))
                        {
                            loadContact(personalStorage.RootFolder, subFolders, folderPath, personalStorage);
                            OnGridCellMouseClick(null, null);
                        }
                        else if (!nodePath.Contains(StringTable.Get(414)))
                        {
                            loadMessage(personalStorage.RootFolder, subFolders, folderPath, personalStorage);
                            OnGridCellMouseClick(null, null);
                        }
                        else
                        {
                            loadCalendar(personalStorage.RootFolder, subFolders, folderPath, personalStorage);
                            OnGridCellMouseClick(null, null);
                        }
                        // FinishLoading runs only when the path held the marker and opening and
                        // loading threw nothing.
                        FinishLoading();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegate signatures for a mail count and for adding a grid row from a MessageInfo and an
        /// int.
        /// </summary>
        private delegate void MailCountHandler(int iMailsCount);

        private delegate void AddCalendarRowDelegate(MessageInfo content, int num);

        private delegate void AddMessageRowDelegate(MessageInfo content, int num);

        private delegate void AddContactRowDelegate(MessageInfo content, int num);

        private void OnGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
   
    }
}
