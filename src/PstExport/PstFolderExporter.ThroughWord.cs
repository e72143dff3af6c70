/*
 * Converts the messages of selected PST folders into PDF files. Each message is saved as a .msg
 * file in a scratch folder, opened in a hidden Word instance, given a header block and saved as
 * PDF. ExportPstFilesThroughWord goes through the chosen entries. It opens a storage file when an
 * entry names one, and otherwise passes the folder path to ExportFoldersThroughWord, which
 * recurses down the folder tree to the folder whose slash-form path matches. Stop requests, the
 * pause flag, counters, limits and date filters are shared through ExportState. Folder entries
 * rely on db and target, which an earlier file entry sets.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Word = Microsoft.Office.Interop.Word;
using BelviVel;


namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Walks one level of the folder tree: a subfolder whose slash-form full path equals
        /// selectedPath is exported, and only subfolders whose path occurs inside selectedPath are
        /// descended into.
        /// </summary>
        public static void ExportFoldersThroughWord(FolderInfo parentFolder, FolderInfoCollection subFolders, string selectedPath, string pdfPath, PersonalStorage pst, string outputFolder)
        {
            foreach (FolderInfo folder in subFolders)
            {
                // Checked before each subfolder, so a stop request ends the walk at this level;
                // recursive calls check it again at theirs.
                if(ExportState.StopRequested == true)
                {
                    break;
                }
                // Pumps the message loop for as long as PumpEvents stays set, so the UI keeps
                // responding and the export waits here until something clears the flag.
                while (ExportState.PumpEvents)
                    Application.DoEvents();
                // Backslashes in the folder's full path become slashes before the comparison, so a
                // path such as A\B is compared as A/B and matches only an identical selectedPath.
                if (selectedPath == "" + folder.RetrieveFullPath().Replace("\\", "/"))
                {
                        // The folder used for reading is fetched again from parentFolder by its
                        // display name, so parentFolder's subfolder of that name is the one read.
                        FolderInfo sourceFolder = parentFolder.GetSubFolder(folder.DisplayName);
                        // Counters are reset for each exported folder; TotalMessages is set again
                        // once ContentCount has been read.
                        ExportState.TotalMessages = 0;
                        ExportState.SavedCount = 0;
                        ExportState.CurrentFolderName = sourceFolder.DisplayName;

                        // Removes each "/Archiv/" occurrence to form the output subdirectory; e.g.
                        // "/Archiv/Inbox/2020" becomes "Inbox/2020".
                        string relativePath = selectedPath.Replace("/Archiv/", "");
                        // When SanitizeFolderNames is on, the listed punctuation and curly quotes
                        // are stripped from the relative path before it becomes a directory name;
                        // e.g. "Q1 (Sales).old" becomes "Q1 Salesold".
                        if (ExportState.SanitizeFolderNames)
                        {
                            try
                            {
                                relativePath = relativePath.Replace(@"’", "");
                                relativePath = relativePath.Replace(@"‘", "");
                                relativePath = relativePath.Replace(@"(", "");
                                relativePath = relativePath.Replace(@")", "");
                                relativePath = relativePath.Replace(@".", "");
                                relativePath = relativePath.Replace(@"&", "");
                                relativePath = relativePath.Replace(@"$", "");
                                relativePath = relativePath.Replace(@"'", "");
                                relativePath = relativePath.Replace(@"”", "");
                                relativePath = relativePath.Replace(@"“", "");
                                relativePath = relativePath.Replace(@"+", "");
                                relativePath = relativePath.Replace(@",", "");
                            }
                            catch { }
                        }

                        // pdfPath is joined to relativePath with no separator, so it has to end in
                        // one; CreateDirectory also creates missing parent directories and does
                        // nothing if the directory already exists.
                        Directory.CreateDirectory(pdfPath + relativePath);

                        // ContentCount is read once, and the paging loop below stops against this
                        // value.
                        int contentCount = sourceFolder.ContentCount;
                        ExportState.TotalMessages = contentCount;
                        int offset = 0;
                        // Reads the folder in pages of 100; e.g. ContentCount 250 fetches at 0,
                        // 100 and 200, then offset reaches 300 and the loop ends.
                        while (true)
                        {
                            if (ExportState.StopRequested)
                            {
                                break;
                            }
                            // With LimitEnabled, the export of this folder stops after 20 saved
                            // messages; SavedCount was reset above, so the limit counts per
                            // folder.
                            if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                            {
                                break;
                            }
                            if (offset >= contentCount)
                            {
                                break;
                            }
                            // Fetches at most 100 entries starting at offset; offset then grows by
                            // 100 whether or not the page was full.
                            MessageInfoCollection messages = sourceFolder.GetContents(offset, 100);
                            offset = offset + 100;

                            foreach (MessageInfo messageInfo in messages)
                            {
                                // An exception for one message falls into the empty catch below,
                                // so that message is skipped and ProcessedCount is not increased
                                // for it.
                                try
                                {
                                    if (ExportState.StopRequested)
                                    {
                                        // This break leaves only the loop over the current page;
                                        // the outer while then sees StopRequested and ends.
                                        break;
                                    }
                                    while (ExportState.PumpEvents)
                                        Application.DoEvents();
                                    if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                    {
                                        break;
                                    }
                                    // Loads the full MAPI message from its summary entry; the date
                                    // checks, the save and the header all read from it.
                                    MapiMessage message = pst.ExtractMessage(messageInfo);
                                    bool include = false;
                                    // With FilterByDate on, a message is kept only when
                                    // ClientSubmitTime.ToString() exactly equals one of the
                                    // SelectedDates strings; if SelectedDates is empty, no message
                                    // is kept.
                                    if (!ExportState.FilterByDate)
                                        include = true;
                                    else
                                    {
                                        foreach (string selectedDate in ExportState.SelectedDates)
                                        {
                                            if (selectedDate == message.ClientSubmitTime.ToString())
                                                include = true;
                                        }
                                    }
                                    // The date-range check runs after the date-list check and can
                                    // only turn include off, never on.
                                    bool inRange = true;
                                    if (ExportState.UseDateRange)
                                    {
                                        inRange = IsWithinDateRange(message);
                                        if (!inRange)
                                            include = false;
                                    }
                                    if (include)
                                    {
                                        // The subject passed through clean becomes the base name
                                        // for both the .msg file and the .pdf file.
                                        string subject = message.Subject.clean();
                                  
                                        // When the plain .msg name is taken in outputFolder, a
                                        // numbered suffix is added so an existing file is not
                                        // overwritten.
                                        if (File.Exists(outputFolder + subject + ".msg"))
                                        {
                                            // Tries suffixes from 1 upward; e.g. with "Hi.msg" and
                                            // "Hi(1).msg" present, o stops at 2 and the name
                                            // becomes "Hi(2)".
                                            int o = 1;
                                            while (true)
                                            {
                                                if (!File.Exists(outputFolder + subject + "(" + o + ")" + ".msg"))
                                                {
                                                    break;
                                                }
                                                o++;

                                            }
                                            subject = subject + "(" + o + ")";
                                        }
                                        // This .msg is the input that Word opens, and it is
                                        // deleted after the conversion attempt.
                                        message.Save(outputFolder + subject + ".msg", SaveOptions.DefaultHtml);
                                        
                                        FileInfo file = new FileInfo(outputFolder + subject + ".msg");
                                        string deliveryText = message.DeliveryTime.ToString();
                                        // Keeps the text before the first space of
                                        // DeliveryTime.ToString(); e.g. "25.12.2023 14:30:00"
                                        // gives "25.12.2023". The separators and the order of the
                                        // parts follow the current culture's date format.
                                        string datePart = deliveryText.Substring(0, message.DeliveryTime.ToString().IndexOf(" "));
                                        string[] dateParts;
                                        // Splits on '-' when one is present, otherwise on '/' or
                                        // '.'; e.g. "25.12.2023" gives ["25","12","2023"] and
                                        // "2023-12-25" gives ["2023","12","25"]. The patterns
                                        // below pick these parts by position.
                                        if(datePart.Contains("-"))
                                        {
                                            dateParts = datePart.Split('-');
                                        }
                                        else
                                        {
                                            dateParts = datePart.Split('/', '.');
                                        }
                                        // Email Title
                                        string senderName = message.SenderName;
                                        // SenderName can be null; concatenating a null string adds
                                        // nothing, so the name then simply drops out of the
                                        // patterns below.
                                        if (senderName != null)
                                            senderName = senderName.clean();

                                        // Patterns differ in the order of the date parts, in where
                                        // the date goes and in whether the sender name is
                                        // included; e.g. with ["25","12","2023"], "MM-DD-YYYY"
                                        // gives "12-25-2023" followed by sender and subject, while
                                        // "DD-MM-YYYY" appends "25-12-2023" to the subject with no
                                        // sender. Any other pattern value leaves subject
                                        // unchanged.
                                        if (ExportState.FileNamePattern != "No Date")
                                        {
                                            if (ExportState.FileNamePattern == "DD-MM-YYYY")
                                            {
                                                datePart = dateParts[0] + "-" + dateParts[1] + "-" + dateParts[2];
                                                subject += datePart;
                                            }
                                            else if (ExportState.FileNamePattern == "YYYY-MM-DD")
                                            {
                                                datePart = dateParts[2] + "-" + dateParts[1] + "-" + dateParts[0];
                                                subject = senderName + subject + datePart;
                                            }
                                            else if (ExportState.FileNamePattern == "YYYY-DD-MM")
                                            {
                                                datePart = dateParts[2] + "-" + dateParts[0] + "-" + dateParts[1];
                                                subject = datePart + senderName + subject;
                                            }
                                            else if (ExportState.FileNamePattern == "DD-YYYY-MM")
                                            {
                                                datePart = dateParts[0] + "-" + dateParts[2] + "-" + dateParts[1];
                                                subject = datePart + senderName + subject;
                                            }
                                            else if (ExportState.FileNamePattern == "MM-DD-YYYY")
                                            {
                                                datePart = dateParts[1] + "-" + dateParts[0] + "-" + dateParts[2];
                                                subject = datePart + senderName + subject;
                                            }
                                            else if (ExportState.FileNamePattern == "MM-YYYY-DD")
                                            {
                                                datePart = dateParts[1] + "-" + dateParts[2] + "-" + dateParts[0];
                                                subject = datePart + subject;
                                            }
                                        }
                                        FileInfo pdfFile;
                                        // Applies the same numbered-suffix search as for the .msg
                                        // file, but in the folder's PDF directory, joined with a
                                        // backslash.
                                        if(File.Exists(pdfPath + relativePath + "\\" + subject + ".pdf"))
                                        {
                                            int k = 1;
                                            while (true)
                                            {
                                                if (!File.Exists(pdfPath + relativePath + "\\" + subject + "(" + k + ")" + ".pdf"))
                                                {
                                                    break;
                                                }
                                                k++;

                                            }
                                            pdfFile = new FileInfo(pdfPath + relativePath + "\\" + subject + "(" + k + ")" + ".pdf");
                                        }
                                        else
                                        {
                                            pdfFile = new FileInfo(pdfPath + relativePath + "\\" + subject + ".pdf");
                                        }

                                        // A new Word instance per message; both the success and
                                        // the failure path close the document (once Add has made
                                        // one) and quit, so no hidden instance is left running.
                                        var application = new Word.Application();
                                        Word.Document document = null;

                                        try
                                        {
                                            Word.Documents doc = application.Documents;

                                            // A blank document is added first; document is then
                                            // reassigned to the opened .msg below, and Quit ends
                                            // the instance together with any documents still open.
                                            document = doc.Add();

                                            application.Visible = false;

                                            Word.Documents docs = application.Documents;
                                            // Word opens the saved .msg file, and its content is
                                            // what becomes the PDF.
                                            document = docs.Open(file.FullName);

                                            document.Activate();
                                            try
                                            {
                                                // Each linked picture is saved into the document and
                                                // its link broken, so the PDF carries the image
                                                // itself rather than a reference. Errors on a single
                                                // picture, and errors in the loop as a whole, are
                                                // ignored.
                                                foreach (Word.InlineShape linkedPicture in document.InlineShapes)
                                                {
                                                    if (linkedPicture.LinkFormat != null)
                                                    {
                                                        try
                                                        {
                                                            linkedPicture.LinkFormat.SavePictureWithDocument = true;
                                                            linkedPicture.LinkFormat.BreakLink();
                                                        }
                                                        catch { }
                                                    }
                                                }

                                            }
                                            catch
                                            {

                                            }
                                        
                                            // InsertBefore places the From, Sent, To and Subject
                                            // lines, plus a blank line, ahead of the existing
                                            // message body.
                                            Word.Range range = document.Content;
                                            range.InsertBefore("From: "+ message.SenderEmailAddress + Environment.NewLine + "Sent: " + message.DeliveryTime + Environment.NewLine +
                                                "To: "+ message.DisplayTo + Environment.NewLine + "Subject: " + message.Subject + Environment.NewLine + Environment.NewLine);


                                            // Print view is set before SaveAs, and wdFormatPDF
                                            // writes the PDF to the unique path chosen above.
                                            document.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
                                            document.SaveAs(pdfFile.FullName, Word.WdSaveFormat.wdFormatPDF);

                                            ((Word._Document)document).Close(false);
                                            ((Word._Application)application).Quit();
                                        }
                                        catch
                                        {
                                            // Cleanup after a failed conversion; errors here are
                                            // ignored as well, so the loop goes on to the next
                                            // message.
                                            try
                                            {
                                                if (document != null)
                                                    ((Word._Document)document).Close(false);
                                                ((Word._Application)application).Quit();
                                            }
                                            catch
                                            {

                                            }
                                        }                                        
                                        // Runs whether or not Word succeeded, so the scratch .msg
                                        // is removed and SavedCount also counts messages whose PDF
                                        // was not written.
                                        file.Delete();
                                        ExportState.SavedCount++;
                                    }
                                    // Counts each message that got this far without an exception,
                                    // whether it was included or not.
                                    ExportState.ProcessedCount++;
                                }
                                catch
                                {

                                }
                            }
                        }
                        // Once the matching folder is exported, the loop goes straight on to the
                        // next subfolder without descending into this one.
                        continue;
                }

                // Descends only into folders whose slash-form path occurs somewhere within
                // selectedPath; Contains is a substring test over the whole selected path.
                if (selectedPath.Contains(folder.RetrieveFullPath().Replace("\\", "/")))
                {
                    if (folder.HasSubFolders)
                        ExportFoldersThroughWord(folder, folder.GetSubFolders(), selectedPath, pdfPath, pst, outputFolder);
                }
            }
        }

        /// <summary>
        /// Exports the selected folders through the word processor to PDF, into one directory per
        /// source file under a subfolder named after ExportFormatName, as ExportPstFilesToRtf does.
        /// </summary>
        public static void ExportPstFilesThroughWord()
        {
            // Reset once per run; the inner method adds one for each message it handles.
            ExportState.ProcessedCount = 0;
            // The run's output directory is built from StringTable pieces, the current time
            // formatted with a StringTable pattern, and ExportFormatName.
            string path = ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString(StringTable.Get(181)) + StringTable.Get(159) + ExportState.ExportFormatName + StringTable.Get(159);
            Directory.CreateDirectory(path);
            // Prepares the scratch folder for the intermediate .msg files: files already in it are
            // deleted, or the directory is created if it is missing.
            if (Directory.Exists(OutputFolder + StringTable.Get(382)))
                foreach (string file in Directory.GetFiles(OutputFolder + StringTable.Get(397))) File.Delete(file);
            else Directory.CreateDirectory(OutputFolder + StringTable.Get(382));
            // OutputFolder is a static field that gets this suffix appended on every call; the
            // result is what the inner method receives as outputFolder.
            OutputFolder = OutputFolder + StringTable.Get(397);
            PersonalStorage db = null;
            string target = null;
            // Entries are handled in their given order, so a storage file entry replaces db and
            // target for every folder entry after it.
            foreach (string entry in ChosenEntries())
            {
                if (ExportState.StopRequested) break;
                while (ExportState.PumpEvents) Application.DoEvents();
                if (!entry.Contains(StringTable.Get(159)))
                {
                    // Contact and calendar folders are left out, as in the other message exports.
                    if (!entry.Contains(StringTable.Get(234)) && !entry.Contains(StringTable.Get(414)))
                        ExportFoldersThroughWord(db.RootFolder, db.RootFolder.GetSubFolders(), entry, target, db, OutputFolder);
                }
                else target = OpenChosenFile(entry, path, ref db);
            }
            // Disposes the storage left in db after the loop, if any was opened; db is set through
            // the ref argument of OpenChosenFile.
            db?.Dispose();
            // TotalMessages holds the content count of the last exported folder, since the inner
            // method resets it for each folder.
            ExportState.SavedCount = ExportState.TotalMessages;
            // The message text depends on whether the run ended because of a stop request.
            MessageBox.Show(StringTable.Get(ExportState.StopRequested ? 249 : 288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ExportState.ExportCompleted = true;
            // The output directory is opened with the program named by the StringTable entry, but
            // only if it still exists.
            if (Directory.Exists(path)) System.Diagnostics.Process.Start(StringTable.Get(357), path);
        }
    }
}
