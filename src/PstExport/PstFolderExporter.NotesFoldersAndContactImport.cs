/*
 * Walks a PST folder tree for the single folder whose converted full path equals a selected path,
 * then copies that folder's items either into a Notes database as MIME documents or, for contacts,
 * into a second PST. Both methods descend only through folders whose converted path is contained
 * in the selected path and that have subfolders. Stop, pause, limit and filter settings, plus the
 * progress counters, live in the shared ExportState. While PumpEvents is set the code spins on
 * Application.DoEvents so the UI stays responsive. Items are read in pages of 100, and with
 * LimitEnabled copying ends once SavedCount reaches 20 in the current folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;

namespace PstExport
{
    partial class PstFolderExporter
    {
        /// <summary>
        /// Scans the folders at one level and exports the match, using parentFolder to look up the
        /// matched child by name. database and databaseName are passed by value, so a size rollover
        /// replaces them only inside this call and for later recursive calls made from it; the
        /// caller keeps its own handle and name. NextPartNumber is read and incremented here but
        /// lives outside the call, so part numbering carries over between calls.
        /// </summary>
        public static void ExportFoldersToNotes(FolderInfo parentFolder, FolderInfoCollection folders, string selectedPath, string targetDirectory, PersonalStorage pst, Domino.NotesSession session, Domino.NotesDatabase database, string outputFolder, Domino.NotesDatabase templateDatabase, string databaseName)
        {
            foreach (FolderInfo folder in folders)
            {
                // Stop is checked before every folder. The spin loop holds the export while
                // PumpEvents is set, letting the UI thread keep processing events.
                if (ExportState.StopRequested) { break; } while (ExportState.PumpEvents) { Application.DoEvents(); }
                // Only an exact match of the converted full path is exported. A folder whose path
                // is merely contained in selectedPath is descended into by the else branch
                // instead.
                if (selectedPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    FolderInfo subFolder = null;
                    // The exported folder is fetched under parentFolder by display name. If none
                    // is found subFolder is null, reading DisplayName below throws, and the outer
                    // catch skips the folder.
                    subFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    string folderPath = selectedPath;
                    try
                    {
                        // Twelve table strings are removed from the path used for the Notes folder
                        // name. If nothing is left, the folder is skipped. An exception during
                        // removal is swallowed and the partly cleaned path is kept.
                        if(ExportState.SanitizeFolderNames)
                        {
                            try
                            {
                                folderPath = folderPath.Replace(StringTable.Get(1795), "");
                                folderPath = folderPath.Replace(StringTable.Get(1812), "");
                                folderPath = folderPath.Replace(StringTable.Get(1827), "");
                                folderPath = folderPath.Replace(StringTable.Get(1858), "");
                                folderPath = folderPath.Replace(StringTable.Get(1887), "");
                                folderPath = folderPath.Replace(StringTable.Get(1912), "");
                                folderPath = folderPath.Replace(StringTable.Get(1935), "");
                                folderPath = folderPath.Replace(StringTable.Get(1984), "");
                                folderPath = folderPath.Replace(StringTable.Get(2031), "");
                                folderPath = folderPath.Replace(StringTable.Get(2082), "");
                                folderPath = folderPath.Replace(StringTable.Get(2131), "");
                                folderPath = folderPath.Replace(StringTable.Get(2182), "");
                                if(folderPath.Length == 0)
                                {
                                    continue;
                                }
                            }
                            catch { }
                        }

                        // These counters are reset for each exported folder, so the limit of 20
                        // and the progress total apply per folder. ProcessedCount is not reset and
                        // keeps growing across folders.
                        ExportState.TotalMessages = 0;
                        ExportState.SavedCount = 0;
                        ExportState.CurrentFolderName = subFolder.DisplayName;
                        // stream is declared outside the message loop so the catch around the
                        // Notes write can close whichever stream was opened last.
                        Domino.NotesMIMEEntity mimeEntity = null;

                        Domino.NotesStream stream = null;
                        int contentCount = subFolder.ContentCount;
                        ExportState.TotalMessages = contentCount;
                            // Pages start at offsets 0, 100, 200 and so on. With a ContentCount of
                            // 250, three pages are requested at offsets 0, 100 and 200. The
                            // condition is rechecked before each page, so a stop or reaching the
                            // limit ends paging.
                            for (int offset = 0; !(ExportState.StopRequested) && !(ExportState.LimitEnabled && ExportState.SavedCount >= 20) && offset < contentCount; offset += 100)
                            {
                                MessageInfoCollection messages = subFolder.GetContents(offset, 100);
                                foreach (MessageInfo messageInfo in messages) 
                                {
                                    try
                                    {
                                        if (!ExportState.StopRequested)
                                        {
                                            while (ExportState.PumpEvents) { Application.DoEvents(); }
                                            // This break leaves only the foreach over the current
                                            // page; the for condition then sees the same limit and
                                            // stops fetching pages.
                                            if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                            {
                                                break;
                                            }
                                            // The full message is extracted before any filter
                                            // runs, so filtered-out messages are still read from
                                            // the PST.
                                            MapiMessage message = pst.ExtractMessage(messageInfo);
                                            bool include = false;
                                            // With FilterByDate on, a message is included only if
                                            // one entry in SelectedDates equals
                                            // ClientSubmitTime.ToString() exactly, so the entries
                                            // must use the same format as that conversion.
                                            if (!ExportState.FilterByDate)
                                                include = true;
                                            else
                                            {
                                                foreach (string date in ExportState.SelectedDates)
                                                    if (date == message.ClientSubmitTime.ToString()) include = true;
                                            }
                                            // The range check can only exclude. It runs even when
                                            // the date filter has already excluded the message.
                                            bool inRange = true;
                                            if (ExportState.UseDateRange)
                                            {
                                                inRange = IsWithinDateRange(message);
                                                if (inRange == false) include = false;
                                            }
                                            if (include)
                                            {
                                                // maxSize comes from SplitSize: the number left
                                                // after removing a unit string is multiplied by
                                                // 1024² or 1024³, depending on which unit string is
                                                // present. For example, 2 with the first unit gives
                                                // 2 × 1024 × 1024 = 2,097,152 bytes. If neither unit
                                                // string is found, maxSize stays 0 and any existing
                                                // file triggers a rollover.
                                                if (ExportState.SplitBySize)
                                                {
                                                    double maxSize = 0;
                                                    // The current database file path is rebuilt from
                                                    // targetDirectory, databaseName and a suffix, and
                                                    // its size on disk decides the rollover. If the file
                                                    // is missing, reading Length throws and the
                                                    // message-level catch drops this message without
                                                    // counting it.
                                                    FileInfo logFile = new FileInfo(targetDirectory + StringTable.Get(159) + databaseName + StringTable.Get(878));
                                                    if (ExportState.SplitSize.Contains(StringTable.Get(3057)))
                                                        maxSize = Convert.ToDouble(ExportState.SplitSize.Replace(StringTable.Get(3062), "")) * 1024 * 1024;
                                                    else if (ExportState.SplitSize.Contains(StringTable.Get(3069)))
                                                        maxSize = Convert.ToDouble(ExportState.SplitSize.Replace(StringTable.Get(3062), "")) * 1024 * 1024 * 1024;

                                                    // The comparison is >=, so a file exactly at the
                                                    // limit already rolls over before this message is
                                                    // written.
                                                    if (Convert.ToDouble(logFile.Length) >= maxSize)
                                                    {
                                                        Domino.NotesDbDirectory dbDirectory = session.GetDbDirectory("");
                                                        // The new file name is databaseName followed by
                                                        // NextPartNumber. With name X and number 1 the file is
                                                        // X1, the name becomes X1, and the next rollover
                                                        // gives X12.
                                                        database = templateDatabase.CreateFromTemplate("", targetDirectory + StringTable.Get(159) + databaseName + NextPartNumber + StringTable.Get(878), true, 0);
                                                        // Title and reader access are set on the object
                                                        // returned by CreateFromTemplate, before the handle
                                                        // is replaced by the reopened database below.
                                                        database.Title = StringTable.Get(887);
                                                        database.GrantAccess(StringTable.Get(904), Domino.ACLLEVEL.ACLLEVEL_READER);

                                                        // The new part is reopened by the same path through
                                                        // the directory object, and later documents for this
                                                        // folder go into this handle.
                                                        database = dbDirectory.OpenDatabase(targetDirectory + StringTable.Get(159) + databaseName + NextPartNumber + StringTable.Get(878), true);
                                                        // The name is extended before the counter is
                                                        // incremented, so the stored name matches the file
                                                        // just created.
                                                        databaseName = databaseName + NextPartNumber;
                                                        NextPartNumber++;
                                                    }
                                                }
                                                // The cleaned subject becomes the base name of a
                                                // temporary HTML file that feeds the document body.
                                                string fileName = BelviVel.StringExtention.clean(message.Subject);

                                                // If the base name is taken, indexes from 1 upward
                                                // are probed and the first free one is used. For
                                                // example, if index 1 exists and index 2 does not,
                                                // the name becomes the subject plus the separator
                                                // string, 2, and the closing table string.
                                                if (System.IO.File.Exists(outputFolder + fileName + StringTable.Get(1775)))
                                                {
                                                    int index = 1;
                                                    while (true)
                                                    {
                                                        if (!System.IO.File.Exists(outputFolder + fileName + StringTable.Get(2342) + index + StringTable.Get(2345)))
                                                        {
                                                            break;
                                                        }
                                                        index++;
                                                    }
                                                    fileName = fileName + StringTable.Get(2342) + index + StringTable.Get(2358);
                                                }
                                                // If any step in this block fails, only the stream
                                                // is closed. The temporary file and saved
                                                // attachments stay on disk, and the message is still
                                                // counted as saved below.
                                                try
                                                {
                                                    // The message is written as HTML to disk first,
                                                    // because the MIME body is filled from a file opened
                                                    // through a Notes stream.
                                                    message.Save(outputFolder + fileName + StringTable.Get(1775), Aspose.Email.SaveOptions.DefaultHtml);
                                                    string subject = BelviVel.StringExtention.clean(message.Subject);

                                                    // A new stream is created for each message and
                                                    // stored in the outer variable so the catch can
                                                    // close it.
                                                    stream = session.CreateStream();

                                                    // The document gets a fixed item value, a MIME
                                                    // entity for its body, subject, recipient and sender
                                                    // headers, and the delivery time as an item.
                                                    Domino.NotesDocument document = database.CreateDocument();
                                                    document.ReplaceItemValue(StringTable.Get(3074), StringTable.Get(3083));
                                                    mimeEntity = document.CreateMIMEEntity(StringTable.Get(3098));
                                                    bool subjectSet = mimeEntity.CreateHeader(StringTable.Get(2367)).SetHeaderVal(subject);
                                                    Domino.NotesMIMEHeader header = mimeEntity.CreateHeader(StringTable.Get(3107));
                                                    header.SetHeaderVal(message.DisplayTo);
                                                    header = mimeEntity.CreateHeader(StringTable.Get(3120));
                                                    bool fromSet = header.SetHeaderVal(message.SenderEmailAddress.ToString());

                                                    Domino.NotesItem dateItem = document.ReplaceItemValue(StringTable.Get(3129), message.DeliveryTime);

                                                    // The stream reads the HTML file written above, and
                                                    // SetContentFromText moves that content into the
                                                    // MIME entity.
                                                    bool opened = stream.Open(outputFolder + fileName + StringTable.Get(1775), "");

                                                    mimeEntity.SetContentFromText(stream, StringTable.Get(3150), 0);

                                                    session.ConvertMime = true;

                                                    Domino.NotesRichTextItem attachmentItem = document.CreateRichTextItem(StringTable.Get(3197));

                                                    // Attachments are extracted separately from the
                                                    // message. Those with an empty LongFileName, or
                                                    // whose name contains the excluded table string, are
                                                    // skipped.
                                                    Aspose.Email.Mapi.MapiAttachmentCollection attachments = pst.ExtractAttachments(messageInfo);
                                                    if (attachments.Count != 0)
                                                    {
                                                        foreach (Aspose.Email.Mapi.MapiAttachment attachment in attachments)
                                                        {
                                                            if (!string.IsNullOrEmpty(attachment.LongFileName)){
                                                                if(!attachment.LongFileName.Contains(StringTable.Get(3037))){
                                                                    // Attachments are staged in a subfolder of
                                                                    // outputFolder. CreateDirectory does nothing when
                                                                    // the folder already exists.
                                                                    System.IO.Directory.CreateDirectory(outputFolder + StringTable.Get(1285));

                                                                    // Path.GetFileName keeps only the last path segment,
                                                                    // so any directory parts in the stored name are
                                                                    // dropped.
                                                                    string attachmentFileName = Path.GetFileName(attachment.LongFileName.Replace(StringTable.Get(2339), ""));

                                                                    // Attachments with the same name in one message
                                                                    // overwrite each other on disk, but each one is
                                                                    // embedded right after it is written.
                                                                    attachment.Save(outputFolder + StringTable.Get(1308) + attachmentFileName);

                                                                    Domino.NotesEmbeddedObject embedded = attachmentItem.EmbedObject(Domino.EMBED_TYPE.EMBED_ATTACHMENT, "", outputFolder + StringTable.Get(1308) + attachmentFileName, StringTable.Get(3197));
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // The document is saved before PutInFolder places it
                                                    // in the Notes folder named by the converted path.
                                                    document.Save(true, true, false);

                                                    document.PutInFolder(folderPath.Replace(StringTable.Get(156), StringTable.Get(159)), true);
                                                    // The stream is closed before the HTML file it read
                                                    // is deleted.
                                                    stream.Close();
                                                    System.IO.File.Delete(outputFolder + fileName + StringTable.Get(1775));
                                                    // Every file in the staging folder is deleted,
                                                    // including files left behind by earlier failed
                                                    // messages.
                                                    foreach (string file in System.IO.Directory.GetFiles(outputFolder + StringTable.Get(1308)))
                                                    {
                                                        System.IO.File.Delete(file);
                                                    }
                                                }
                                                catch { stream?.Close(); }

                                                // SavedCount counts messages that passed the
                                                // filters, whether or not the Notes write succeeded,
                                                // and it is what the limit of 20 checks.
                                                ExportState.SavedCount++;
                                            }

                                            // ProcessedCount counts every examined message,
                                            // including filtered-out ones.
                                            ExportState.ProcessedCount++;
                                        }
                                        else { break; }
                                    }
                                    catch { }
                                }
                            }
                        // After the matched folder is done, scanning continues with its siblings.
                        // The catch below does the same when anything in the folder throws.
                        continue;
                    }
                    catch
                    {
                        continue;
                    }
                }
                else if (selectedPath.Contains("" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))) && folder.HasSubFolders)
                {
                    // Recursion passes this folder as the new parent, so the match found one level
                    // down is looked up under it.
                    FolderInfoCollection subFolders = folder.GetSubFolders();
                    ExportFoldersToNotes(folder, subFolders, selectedPath, targetDirectory, pst, session, database, outputFolder, templateDatabase, databaseName);
                }
            }
        }

        /// <summary>
        /// Same folder search as the Notes export, but the matched folder's items are copied as
        /// contacts into targetPst under a recreated folder path. Unlike the export, there is no
        /// try around the folder setup, so exceptions from path handling or folder creation leave
        /// this method.
        /// </summary>
        public static void ImportContacts(FolderInfo parentFolder, FolderInfoCollection folders, string selectedPath, string targetDirectory, PersonalStorage sourcePst, PersonalStorage targetPst)
        {
            foreach (FolderInfo folder in folders)
            {
                // Stop is checked before each folder, then the code spins while PumpEvents is set.
                if (ExportState.StopRequested) { break; }
                while (ExportState.PumpEvents) { Application.DoEvents(); }
                if (selectedPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    FolderInfo subFolder = null;
                    subFolder = parentFolder.GetSubFolder(folder.DisplayName);
                        string folderPath = selectedPath;
                    // Same twelve-string cleanup as the export, with the same skip when nothing
                    // remains.
                    if(ExportState.SanitizeFolderNames)
                    {
                        try
                        {
                            folderPath = folderPath.Replace(StringTable.Get(1795), "");
                            folderPath = folderPath.Replace(StringTable.Get(1812), "");
                            folderPath = folderPath.Replace(StringTable.Get(1827), "");
                            folderPath = folderPath.Replace(StringTable.Get(1858), "");
                            folderPath = folderPath.Replace(StringTable.Get(1887), "");
                            folderPath = folderPath.Replace(StringTable.Get(1912), "");
                            folderPath = folderPath.Replace(StringTable.Get(1935), "");
                            folderPath = folderPath.Replace(StringTable.Get(1984), "");
                            folderPath = folderPath.Replace(StringTable.Get(2031), "");
                            folderPath = folderPath.Replace(StringTable.Get(2082), "");
                            folderPath = folderPath.Replace(StringTable.Get(2131), "");
                            folderPath = folderPath.Replace(StringTable.Get(2182), "");
                            if(folderPath.Length == 0)
                            {
                                continue;
                            }
                        }
                        catch { }
                    }
                    // Counters are reset per folder, so the limit of 20 applies to each imported
                    // folder.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = subFolder.DisplayName;

                    int contentCount = subFolder.ContentCount;
                    ExportState.TotalMessages = contentCount;

                    // The first character of the path is dropped, and the rest decides where the
                    // folder is recreated in targetPst. An empty folderPath makes Remove throw.
                    string relativePath = folderPath.Remove(0, 1);
                    FolderInfo targetFolder = null;
                    // A multi-level path is split on '/' and walked from the target root. Each
                    // segment is found or added under the previous one. Only the last segment,
                    // when newly added, gets the container class string; intermediate new folders
                    // get none. For example, A/B/C yields A under the root, then B, then C with
                    // the class.
                    if (relativePath.Contains(StringTable.Get(156)))
                    {
                        string[] parts = relativePath.Split('/');
                        foreach (string part in parts)
                        {
                            // A segment is treated as the root segment whenever its text equals
                            // the first segment, not only at position 0.
                            if (part != parts[0])
                            {
                                // An existing folder is reused, so importing into the same path
                                // twice adds to the same folder rather than creating a duplicate.
                                FolderInfo existing = targetFolder.GetSubFolder(part);
                                if (existing != null)
                                    targetFolder = existing;
                                else
                                    targetFolder = part != parts[parts.Length - 1] ? targetFolder.AddSubFolder(part) : targetFolder.AddSubFolder(part, StringTable.Get(3218));
                            }
                            else
                            {
                                FolderInfo rootChild = targetPst.RootFolder.GetSubFolder(part);
                                if (rootChild == null)
                                {
                                    rootChild = targetPst.RootFolder.AddSubFolder(part);
                                }
                                targetFolder = rootChild;
                            }
                        }
                    }
                    else if (relativePath != StringTable.Get(1186))
                    {
                        // A single-level path is added under the root with the container class. If
                        // adding throws, the existing folder with that name is looked up instead.
                        try
                        {
                            targetFolder = targetPst.RootFolder.AddSubFolder(relativePath, StringTable.Get(3218));
                        }
                        catch
                        {
                            targetFolder = targetPst.RootFolder.GetSubFolder(relativePath);
                        }
                    }
                    else
                    {
                        try
                        {
                            // A path equal to table string 1186 maps to the predefined Inbox
                            // folder, with a root lookup as the fallback.
                            targetFolder = targetPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.Inbox);
                        }
                        catch
                        {
                            targetFolder = targetPst.RootFolder.GetSubFolder(relativePath);
                        }
                    }

                        // Paging and limit handling match the export loop: pages of 100, ending on
                        // stop or on 20 saved items when the limit is enabled.
                        for (int offset = 0; !(ExportState.StopRequested) && !(ExportState.LimitEnabled && ExportState.SavedCount >= 20) && offset < contentCount; offset += 100)
                        {
                            MessageInfoCollection messages = subFolder.GetContents(offset, 100);
                            foreach (MessageInfo messageInfo in messages)
                            {
                                try
                                {
                                    if (!ExportState.StopRequested)
                                    {
                                        while (ExportState.PumpEvents) { Application.DoEvents(); }
                                        if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                        {
                                            break;
                                        }
                                        // Each item is converted and cast to MapiContact. A
                                        // non-contact item throws here, and the catch skips it
                                        // without counting it as processed or saved.
                                        MapiContact contact = (MapiContact)sourcePst.ExtractMessage(messageInfo).ToMapiMessageItem();
                                        bool include = false;
                                        // In this method the SelectedDates entries are compared
                                        // with the contact's display name, so the same list acts
                                        // as a name filter. There is no date-range check.
                                        if (!ExportState.FilterByDate)
                                            include = true;
                                        else
                                        {
                                            foreach (string name in ExportState.SelectedDates)
                                                if (name == contact.NameInfo.DisplayName) include = true;
                                        }
                                        if (include)
                                        {
                                            try
                                            {
                                                // Failures adding the contact are swallowed,
                                                // including a null targetFolder, and the contact is
                                                // still counted as saved.
                                                string entryId = targetFolder.AddMapiMessageItem(contact);
                                            }
                                            catch { }

                                            ExportState.SavedCount++;
                                        }
                                        // ProcessedCount grows for every contact that was read,
                                        // whether included or not.
                                        ExportState.ProcessedCount++;
                                    }
                                    else { break; }
                                }
                                catch { }
                            }
                        }
                }
                else if (selectedPath.Contains("" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))) && folder.HasSubFolders)
                    ImportContacts(folder, folder.GetSubFolders(), selectedPath, targetDirectory, sourcePst, targetPst);
            }
        }
    }
}
