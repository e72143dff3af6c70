/*
 * Exports one selected PST folder, named by a slash-separated path, either into a single mbox file
 * or into one MHTML file per message. Each method walks one level of subfolders. A folder whose
 * full path, with backslashes turned to slashes, equals folderPath is exported, and a folder whose
 * path occurs inside folderPath is searched recursively, so the walk follows only the branch that
 * leads to the target. Both methods share ExportState with their callers: StopRequested ends the
 * walk and the paging, PumpEvents holds the thread in a DoEvents loop while paused, and the
 * counters and CurrentFolderName report progress. Messages are read in pages of 100, filtered by
 * the selected dates and the date range, and counted as they go.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using PstExport;
using Aspose.Email;
using Aspose.Email.Storage.Mbox;


namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// In the mbox export, each included message is saved as a temporary EML file in
        /// tempFolder, reloaded as a MailMessage and appended to one .mbox file per folder under
        /// outputRoot plus the parent part of folderPath. outputRoot and tempFolder are joined to
        /// names with no separator added, so each must already end with one.
        /// </summary>
        public static void ExportFoldersToMbox(FolderInfo parentFolder, FolderInfoCollection subFolders, string folderPath, string outputRoot, PersonalStorage pst, string tempFolder)
        {

            foreach (var folder in subFolders)
            {
                // The stop flag is checked once per sibling. A stop therefore ends this level, and
                // each enclosing recursive level also ends because it checks the same flag.
                if (ExportState.StopRequested) { break; }
#pragma warning disable CS0162
                while (ExportState.PumpEvents) Application.DoEvents();
#pragma warning restore CS0162

                // The match is exact on the full path. For example, with folderPath "A/B/C" only
                // the folder whose path converts to "A/B/C" is exported here, while "A" and "A/B"
                // reach the recursive branch below.
                if (folderPath == "" + folder.RetrieveFullPath().Replace('\\', '/'))
                {
                    var targetFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    // TotalMessages and SavedCount restart for each exported folder, but
                    // ProcessedCount keeps growing across folders. Restarting SavedCount also
                    // makes the LimitEnabled cap of 20 apply per folder.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = targetFolder.DisplayName;
                    // The mbox file goes into the folder's parent path. For "A/B/C", folderName is
                    // "A/B" and the file is named after the display name of folder C.
                    var folderName = folderPath.Substring(0, folderPath.LastIndexOf('/'));

                    if (ExportState.SanitizeFolderNames)
                    {
                        try
                        {
                            // These steps remove characters that Windows file names do not allow.
                            // Because slashes are removed too, a nested path collapses into a
                            // single directory name, so "A/B" becomes "AB".
                            folderName = folderName.Replace("\"", "");
                            folderName = folderName.Replace("/", "");
                            folderName = folderName.Replace(@"\", "");
                            folderName = folderName.Replace(@"/", "");
                            folderName = folderName.Replace(":", "");
                            folderName = folderName.Replace("*", "");
                            folderName = folderName.Replace("?", "");
                            folderName = folderName.Replace("\"", "");
                            folderName = folderName.Replace("<", "");
                            folderName = folderName.Replace(">", "");
                            folderName = folderName.Replace("|", "");
                            folderName = folderName.Replace(StringTable.Get(2182), "");

                            // A folder is skipped only when cleaning removed its whole parent path; a
                            // top-level folder has none and is written to outputRoot.
                            if (folderName.Length == 0 && folderPath.LastIndexOf('/') > 0) { continue; }
                        }
                        catch { }
                    }

                    // The two strings are joined directly. CreateDirectory also creates any
                    // missing parent directories and does nothing if the directory already exists.
                    var outputDir = Directory.CreateDirectory(outputRoot + folderName);

                    // before storage writer initialization

                    try
                    {
                        // FileMode.Create replaces any existing file of the same name, so
                        // exporting the same folder again overwrites its mbox file.
                        using (var stream = new FileStream(outputRoot + folderName + "/" + targetFolder.DisplayName + ".mbox", FileMode.Create))
                        {
                            using (var writer = new MboxrdStorageWriter(stream, true))
                            {
                                ExportState.TotalMessages = targetFolder.ContentCount;
                                int num = 0;
                                // Messages are read in pages of 100. With a ContentCount of 250
                                // the offsets are 0, 100 and 200; num then reaches 300 and the
                                // loop ends. The loop also ends on a stop or, when LimitEnabled is
                                // set, once 20 messages of this folder have been saved. The breaks
                                // in the inner loop leave only the current page, and this
                                // condition then ends the paging.
                                while (!(ExportState.StopRequested ||
                                        (ExportState.LimitEnabled && ExportState.SavedCount >= 20) ||
                                        num >= targetFolder.ContentCount))
                                {
                                    var messages = targetFolder.GetContents(num, 100);
                                    num += 100;

                                    foreach (var messageInfo in messages)
                                    {

                                        try
                                        {
                                            if (ExportState.StopRequested) break;
#pragma warning disable CS0162
                                            while (ExportState.PumpEvents) Application.DoEvents();
#pragma warning restore CS0162

                                            if (ExportState.LimitEnabled && ExportState.SavedCount >= 20) { break; }

                                            // An exception from extraction or filtering is
                                            // swallowed by the catch around this message, so a
                                            // failing message is neither saved nor counted as
                                            // processed.
                                            MapiMessage message = pst.ExtractMessage(messageInfo);

                                            Boolean include = false;
                                            // With date filtering on, a message passes only if one
                                            // selected entry equals its ClientSubmitTime as text
                                            // in the default DateTime format. Entries must match
                                            // that text exactly, time included.
                                            if (!ExportState.FilterByDate) include = true;
                                            else foreach (var date in ExportState.SelectedDates)
                                                {
                                                    if (date == "" + message.ClientSubmitTime) include = true;
                                                }

                                            // The range test runs whether or not date filtering is
                                            // on, and it can only remove a message, never add one.
                                            var inRange = true;
                                            if (ExportState.UseDateRange)
                                            {
                                                inRange = IsWithinDateRange(message);
                                                if (!inRange) include = false;
                                            }

                                            if (include)
                                            {
                                                // The cleaned subject names the temporary EML file.
                                                // That file is deleted once its message is written,
                                                // so messages with equal subjects reuse the same
                                                // temporary name one after another.
                                                var subject = BelviVel.StringExtention.clean(message.Subject);

                                                try
                                                {
                                                    // The round trip through an EML file turns the
                                                    // MapiMessage into the MailMessage that is passed to
                                                    // WriteMessage.
                                                    message.Save(tempFolder + subject + ".eml",
                                                        SaveOptions.DefaultEml);

                                                    var msg = Aspose.Email.MailMessage.Load(tempFolder + subject + ".eml");
                                                    writer.WriteMessage(msg);
                                                    msg.Dispose();
                                                    System.IO.File.Delete(tempFolder + subject + ".eml");
                                                }
                                                catch { }
                                                ExportState.SavedCount++;
                                            }
                                            ExportState.ProcessedCount++;
                                        }
                                        catch { }
                                    }
                                }
                                // after storage writing operations
                                stream.Flush();
                            }
                        }
                    }
                    catch (Exception) { }
                    // After the match the loop moves on to the next sibling, so subfolders of the
                    // exported folder are not visited.
                    continue;
                }
                else
                {
                    // This is a substring test, not a prefix test. Any folder whose converted path
                    // occurs anywhere in folderPath is searched, but only if it has subfolders.
                    bool onSelectedPath = folderPath.Contains(folder.RetrieveFullPath().Replace('\\', '/'));
                    if (onSelectedPath)
                        if (folder.HasSubFolders)
                            ExportFoldersToMbox(folder, folder.GetSubFolders(), folderPath, outputRoot, pst, tempFolder);
                }
            }
        }

        /// <summary>
        /// In the MHTML export, every included message is saved as its own .mht file in a directory
        /// under outputRoot. The file name can carry the delivery date and the sender, as chosen by
        /// FileNamePattern.
        /// </summary>
        public static void ExportFoldersToMhtml(FolderInfo parentFolder, FolderInfoCollection subFolders, string folderPath, string outputRoot, PersonalStorage pst)
        {
            foreach (var folder in subFolders)
            {
                if (ExportState.StopRequested) { break; }
#pragma warning disable CS0162
                while (ExportState.PumpEvents) Application.DoEvents();
#pragma warning restore CS0162

                if (folderPath == "" + folder.RetrieveFullPath().Replace('\\', '/'))
                {
                    var targetFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = targetFolder.DisplayName;

                    // Unlike the mbox export, the whole selected path, with entry 2339 removed,
                    // names the output directory rather than only its parent.
                    var folderName = folderPath.Replace(StringTable.Get(2339), "");

                    if (ExportState.SanitizeFolderNames)
                    {
                        try
                        {
                            // The same characters are removed as in the mbox export. A name that
                            // ends up empty is not skipped, so that folder's messages go directly
                            // into outputRoot.
                            folderName = folderName.Replace("\"", "");
                            folderName = folderName.Replace("/", "");
                            folderName = folderName.Replace(@"\", "");
                            folderName = folderName.Replace(@"/", "");
                            folderName = folderName.Replace(":", "");
                            folderName = folderName.Replace("*", "");
                            folderName = folderName.Replace("?", "");
                            folderName = folderName.Replace("\"", "");
                            folderName = folderName.Replace("<", "");
                            folderName = folderName.Replace(">", "");
                            folderName = folderName.Replace("|", "");
                            folderName = folderName.Replace(StringTable.Get(2182), "");
                        }
                        catch { }
                    }

                    var outputDir = Directory.CreateDirectory(outputRoot + folderName);

                    ExportState.TotalMessages = targetFolder.ContentCount;
                    int count = 0;
                    // Paging works as in the mbox export: steps of 100, stopping on a stop request
                    // or on the per-folder limit of 20.
                    while (!(ExportState.StopRequested ||
                            (ExportState.LimitEnabled && ExportState.SavedCount >= 20) ||
                            count >= targetFolder.ContentCount))
                    {
                        var messages = targetFolder.GetContents(count, 100);
                        count = count + 100;

                        foreach (var messageInfo in messages)
                        {
                            try
                            {
                                if (ExportState.StopRequested) break;
#pragma warning disable CS0162
                                while (ExportState.PumpEvents) Application.DoEvents();
#pragma warning restore CS0162

                                if (ExportState.LimitEnabled && ExportState.SavedCount >= 20) { break; }

                                MapiMessage message = pst.ExtractMessage(messageInfo);

                                Boolean include = false;
                                if (!ExportState.FilterByDate) include = true;
                                else foreach (var date in ExportState.SelectedDates)
                                    {
                                        if (date == "" + message.ClientSubmitTime) include = true;
                                    }

                                var inRange = true;
                                if (ExportState.UseDateRange)
                                {
                                    inRange = IsWithinDateRange(message);
                                    if (!inRange) include = false;
                                }
                                if (include)
                                {
                                    // The date text is the delivery time's default string, cut
                                    // before the first occurrence of entry 2361. It is split on
                                    // '-' when it contains entry 2364, otherwise on '/' and '.'.
                                    // If entry 2361 is absent, IndexOf returns -1 and Substring
                                    // throws, and the catch around the message skips it. A split
                                    // with fewer than three parts throws in any pattern branch
                                    // that reads them.
                                    var deliveryText = "" + message.DeliveryTime;
                                    var deliveryTime = message.DeliveryTime;
                                    var datePart = deliveryText.Substring(0, deliveryTime.ToString().IndexOf(StringTable.Get(2361)));

                                    var dateParts = new string[2];
                                    if (datePart.Contains(StringTable.Get(2364)))
                                        dateParts = datePart.Split('-');
                                    else
                                        dateParts = datePart.Split('/', '.');

                                    var subject = BelviVel.StringExtention.clean(message.Subject);
                                    var senderName = BelviVel.StringExtention.clean(message.SenderName);

                                    // FileNamePattern decides how date parts p0, p1 and p2, joined
                                    // by entry 2364, combine with the sender and the subject.
                                    // Pattern 2382 gives subject+p0p1p2; 2443 gives
                                    // sender+subject+p2p1p0; 2518 gives p0p1p2+sender+subject;
                                    // 2593 gives p2p1p0+sender+subject; 2668 gives
                                    // p1p0p2+sender+subject; and 2743 gives p2p1p0+subject. Entry
                                    // 2367, or any other value, leaves the subject alone.
                                    if (ExportState.FileNamePattern != StringTable.Get(2367))
                                    {
                                        if (ExportState.FileNamePattern == StringTable.Get(2382))
                                        {
                                            datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                            subject += datePart;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2443))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            subject = senderName + subject + datePart;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2518))
                                        {
                                            datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                            subject = datePart + senderName + subject;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2593))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            subject = datePart + senderName + subject;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2668))
                                        {
                                            datePart = dateParts[1] + StringTable.Get(2364) + dateParts[0] + StringTable.Get(2364) + dateParts[2];
                                            subject = datePart + senderName + subject;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2743))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            subject = datePart + subject;
                                        }
                                    }

                                    try
                                    {
                                        // On a name clash, numbers from 1 upward are tried with
                                        // entry 2342 before the number and entry 3026 after it,
                                        // and the first free name is used. The existence check and
                                        // the save use the same name, so an existing file is not
                                        // overwritten.
                                        if (System.IO.File.Exists(outputRoot + folderName + "/" + subject + ".mht"))
                                        {
                                            var copyNumber = 1;
                                            while (System.IO.File.Exists(outputRoot + folderName + "/" + subject + StringTable.Get(2342) + copyNumber + StringTable.Get(3026))) copyNumber++;
                                            message.Save(outputRoot + folderName + "/" + subject + StringTable.Get(2342) + copyNumber + StringTable.Get(3026), SaveOptions.DefaultMhtml);
                                        }
                                        else
                                            message.Save(outputRoot + folderName + "/" + subject + ".mht", SaveOptions.DefaultMhtml);
                                    }
                                    catch { }
                                    ExportState.SavedCount++;
                                }
                                ExportState.ProcessedCount++;
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    // As in the mbox export, only folders whose path occurs inside folderPath and
                    // that have subfolders are searched further.
                    bool onSelectedPath = folderPath.Contains(folder.RetrieveFullPath().Replace('\\', '/'));
                    if (onSelectedPath)
                        if (folder.HasSubFolders)
                            ExportFoldersToMhtml(folder, folder.GetSubFolders(), folderPath, outputRoot, pst);
                }
            }
        }

    }
}
