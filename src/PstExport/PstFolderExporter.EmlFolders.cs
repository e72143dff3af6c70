/*
 * Walks a PST folder tree to find the folder whose full path, after one string substitution,
 * equals selectedPath, and writes each of that folder's messages to an EML file under outputRoot.
 * Folders whose path only appears inside selectedPath are searched recursively, so the search
 * follows one branch toward the target. Progress, limits, filters and stop requests all pass
 * through the shared static ExportState, which this code both reads and updates.
 * Application.DoEvents keeps the window responsive while PumpEvents is set. Errors on single
 * messages or saves are swallowed, so the export carries on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BelviVel;

namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Checks each child of parentFolder against selectedPath. parentFolder must contain those
        /// children, because a matching folder is fetched again from it by display name. An exact
        /// match exports only that folder's own messages and does not go into its subfolders.
        /// </summary>
        public static void ExportFolders2(Aspose.Email.Storage.Pst.FolderInfo parentFolder, Aspose.Email.Storage.Pst.FolderInfoCollection subFolders, string selectedPath, string outputRoot, Aspose.Email.Storage.Pst.PersonalStorage storage)
        {
            foreach (Aspose.Email.Storage.Pst.FolderInfo folder in subFolders)
            {
                // A stop request ends the scan at this level. Each caller higher in the recursion
                // sees the same flag on its next iteration.
                if (ExportState.StopRequested)
                {
                    break;
                }
                // Stays here, processing queued window messages, for as long as PumpEvents remains
                // set.
                while (ExportState.PumpEvents)
                    Application.DoEvents();
                // The comparison is an exact string match, so a folder is exported only when its
                // substituted path is identical to selectedPath.
                if (selectedPath ==
                    ""
                    + folder.RetrieveFullPath().Replace(StringTable.GetString(159), StringTable.GetString(156)))
                {
                    Aspose.Email.Storage.Pst.FolderInfo targetFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    // The counters are reset for each matched folder, so the 20-message cap under
                    // LimitEnabled applies to each exported folder separately. ProcessedCount is
                    // not reset and keeps growing.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = targetFolder.DisplayName;
                    // The output subdirectory is selectedPath with one string table entry removed.
                    string folderPath = selectedPath.Replace(StringTable.GetString(2339), "");
                    // When SanitizeFolderNames is set, twelve string table entries are removed in
                    // turn. Because the catch is empty, a failure leaves folderPath with only the
                    // removals done up to that point.
                    if (ExportState.SanitizeFolderNames)
                    {
                        try
                        {
                            folderPath = folderPath.Replace(StringTable.GetString(1795), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1812), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1827), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1858), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1887), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1912), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1935), "");
                            folderPath = folderPath.Replace(StringTable.GetString(1984), "");
                            folderPath = folderPath.Replace(StringTable.GetString(2031), "");
                            folderPath = folderPath.Replace(StringTable.GetString(2082), "");
                            folderPath = folderPath.Replace(StringTable.GetString(2131), "");
                            folderPath = folderPath.Replace(StringTable.GetString(2182), "");
                        }
                        catch
                        {
                        }
                    }
                    // outputRoot and folderPath are joined by plain concatenation, with no
                    // separator added between them.
                    Directory.CreateDirectory(outputRoot + folderPath);
                    int contentCount = targetFolder.ContentCount;
                    ExportState.TotalMessages = contentCount;
                    // Reads the folder 100 messages at a time. With 250 messages, offsets 0, 100
                    // and 200 are read, and the loop ends when the offset reaches 300. The loop
                    // condition also checks for a stop request and the saved cap, because the
                    // breaks below only leave the inner foreach.
                    for (int offset = 0; !(ExportState.StopRequested || (ExportState.LimitEnabled && ExportState.SavedCount >= 20) || offset >= contentCount); offset += 100)
                    {
                        Aspose.Email.Storage.Pst.MessageInfoCollection messages = targetFolder.GetContents(offset, 100);
                        foreach (Aspose.Email.Storage.Pst.MessageInfo messageInfo in messages)
                        {
                            try
                            {
                                if (ExportState.StopRequested)
                                {
                                    break;
                                }
                                while (ExportState.PumpEvents)
                                    Application.DoEvents();
                                if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                {
                                    break;
                                }
                                // Any exception from this point on, including from the date
                                // parsing below, skips the message through the outer empty catch
                                // without incrementing ProcessedCount.
                                Aspose.Email.Mapi.MapiMessage message = storage.ExtractMessage(messageInfo);
                                bool include = false;
                                // With FilterByDate set, a message is kept only if an entry of
                                // SelectedDates equals ClientSubmitTime.ToString(), so a match
                                // depends on the current culture's date format.
                                if (!ExportState.FilterByDate)
                                {
                                    include = true;
                                }
                                else
                                {
                                    foreach (string selectedDate in ExportState.SelectedDates)
                                    {
                                        if (selectedDate == message.ClientSubmitTime.ToString())
                                            include = true;
                                    }
                                }
                                bool inRange = true;
                                // The date range check can only exclude a message. It never brings
                                // back one that the date filter rejected.
                                if (ExportState.UseDateRange)
                                {
                                    inRange = PstFolderExporter.IsWithinDateRange(message);
                                    if (!inRange)
                                        include = false;
                                }
                                if (include)
                                {
                                    // Takes the DeliveryTime text up to the first occurrence of a
                                    // string table entry. If that entry is absent, IndexOf returns
                                    // -1 and Substring throws, so the message is skipped.
                                    string dateText = message.DeliveryTime.ToString();
                                    string[] dateParts;
                                    string datePart = dateText.Substring(0, message.DeliveryTime.ToString().IndexOf(
                                             StringTable.GetString(2361)));
                                    // The split character depends on whether the date text
                                    // contains entry 2364, the same entry used below to join the
                                    // parts. If the split gives fewer than three parts, the
                                    // indexing below throws.
                                    if (datePart.Contains(StringTable.GetString(2364)))
                                        dateParts = datePart.Split('-');
                                    else
                                        dateParts = datePart.Split('/', '.');
                                    // fileName starts as the cleaned subject. Characters that are
                                    // invalid in file names are removed from the sender name, and
                                    // a null sender is treated as empty.
                                    string fileName = message.Subject.clean();
                                    string senderName = string.Concat((message.SenderName ?? "").Split(Path.GetInvalidFileNameChars()));
                                    // Unless FileNamePattern equals entry 2367, one of six
                                    // patterns adds the sender and a date rebuilt from the parts
                                    // in a chosen order. A pattern not listed here keeps the bare
                                    // subject. For date parts a, b and c, pattern 2443 gives
                                    // sender + subject + c, b, a joined by entry 2364.
                                    if (ExportState.FileNamePattern != 
                                        ""
                                        + StringTable.GetString(2367))
                                    {
                                        if (ExportState.FileNamePattern == StringTable.GetString(2382))
                                        {
                                            dateText = dateParts[0] + StringTable.GetString(2364) + dateParts[1] + StringTable.GetString(2364) + dateParts[2];
                                            fileName = fileName + dateText;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.GetString(2443))
                                        {
                                            dateText = dateParts[2] + StringTable.GetString(2364) + dateParts[1] + StringTable.GetString(2364) + dateParts[0];
                                            fileName = senderName + fileName + dateText;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.GetString(2518))
                                        {
                                            dateText = dateParts[0] + StringTable.GetString(2364) + dateParts[1] + StringTable.GetString(2364) + dateParts[2];
                                            fileName = dateText + senderName + fileName;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.GetString(2593))
                                        {
                                            dateText = dateParts[2] + StringTable.GetString(2364) + dateParts[1] + StringTable.GetString(2364) + dateParts[0];
                                            fileName = dateText + senderName + fileName;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.GetString(2668))
                                        {
                                            // Swaps the first two parts, so a, b, c becomes b, a,
                                            // c, placed before the sender and subject.
                                            dateText = dateParts[1] + StringTable.GetString(2364) + dateParts[0] + StringTable.GetString(2364) + dateParts[2];
                                            fileName = dateText + senderName + fileName;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.GetString(2743))
                                        {
                                            dateText = dateParts[2] + StringTable.GetString(2364) + dateParts[1] + StringTable.GetString(2364) + dateParts[0];
                                            // This pattern puts the reversed date in front of the
                                            // subject and leaves out the sender.
                                            fileName = dateText + fileName;
                                        }
                                    }
                                    try
                                    {
                                        // Saves to the base name when no file exists there.
                                        // Otherwise it tries suffixes 1, 2, 3 and so on until the
                                        // name built with entries 2342 and 2951 does not exist, so
                                        // an existing file is never the save target.
                                        if (!File.Exists(outputRoot + folderPath + StringTable.GetString(159) + fileName + StringTable.GetString(2942)))
                                        {
                                            message.Save(outputRoot + folderPath + StringTable.GetString(159) + fileName + StringTable.GetString(2942), Aspose.Email.SaveOptions.DefaultEml);
                                        }
                                        else
                                        {
                                            int suffix = 1;
                                            while (true)
                                            {
                                                if (!File.Exists(outputRoot + folderPath + StringTable.GetString(159) + fileName + StringTable.GetString(2342) + suffix + StringTable.GetString(2951)))
                                                    break;
                                                ++suffix;
                                            }
                                            message.Save(outputRoot + folderPath + StringTable.GetString(159) + fileName + StringTable.GetString(2342) + suffix + StringTable.GetString(2951), Aspose.Email.SaveOptions.DefaultEml);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // SavedCount goes up for each included message once its save
                                    // attempt has finished. This is the value the 20-message cap
                                    // checks.
                                    ++ExportState.SavedCount;
                                }
                                // Counts every message that got through extraction and filtering,
                                // whether or not it was included.
                                ++ExportState.ProcessedCount;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (selectedPath.Contains(folder.RetrieveFullPath().Replace(StringTable.GetString(159), StringTable.GetString(156))))
                    if (folder.HasSubFolders)
                        PstFolderExporter
                            .ExportFolders2(folder, folder.GetSubFolders(), selectedPath, outputRoot, storage);
            }
        }
    }
}
