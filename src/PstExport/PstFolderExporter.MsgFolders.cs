/*
 * Exports the messages of one selected PST folder to MSG files on disk by recursively walking the
 * folder tree until a folder's converted full path equals selectedPath. For that folder it creates
 * a matching directory under destinationFolder and reads its contents in batches of 100. Each
 * message is optionally filtered by a list of dates and by a date range, given a file name built
 * from its subject, sender and delivery date, and saved without overwriting. Progress, counters
 * and stop, pause and limit flags are shared with the rest of the program through ExportState,
 * which this method both reads and updates.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using BelviVel;

namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Extract Messages with condition
        /// </summary>
        /// <param name="parentFolder">PST folder object to extract from</param>
        /// <param name="selectedPath">Current folder location</param>
        /// <param name="destinationFolder">Destination Folder</param>
        /// <param name="personalStorage">User PST file</param>
        public static void ExportFolderTree(FolderInfo parentFolder, FolderInfoCollection subFolders, string selectedPath, string destinationFolder, PersonalStorage personalStorage)
        {
            // Walks one level of folders looking for the one whose converted path equals
            // selectedPath. Only that folder is exported, and the levels leading to it are entered
            // by recursion.
            foreach (FolderInfo folder in subFolders)
            {
                // Leaves only this level's loop; callers higher in the recursion check the flag
                // again at their next folder.
                if (ExportState.StopRequested) break;
                // Spins here while PumpEvents is set, processing window messages so the form can
                // still respond and clear the flag.
                for (; ExportState.PumpEvents; ) Application.DoEvents();
                if (selectedPath ==
                    "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    // The matched folder is reopened from its parent by display name, and that
                    // object supplies the name, content count and messages used below.
                    var subFolder = parentFolder.GetSubFolder(folder.DisplayName);

                    // The counters are reset for each exported folder, so the limit of 20 below
                    // applies per folder; ProcessedCount is not reset here.
                    ExportState.TotalMessages = 0;

                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = subFolder.DisplayName;
                    // Every occurrence of this string is removed from the selected path, and the
                    // remainder is the directory path under destinationFolder.
                    var relativePath = selectedPath.Replace(StringTable.Get(2339), "");
                    // A failure while cleaning is swallowed, and relativePath keeps whatever
                    // replacements were already made.
                    if (ExportState.SanitizeFolderNames)
                        try
                        {
                            relativePath = relativePath.Replace(StringTable.Get(1795), "");

                            relativePath = relativePath.Replace(StringTable.Get(1812), "");

                            relativePath = relativePath.Replace(StringTable.Get(1827), "");

                            relativePath = relativePath.Replace(StringTable.Get(1858), "");

                            relativePath = relativePath.Replace(StringTable.Get(1887), "");

                            relativePath = relativePath.Replace(StringTable.Get(1912), "");

                            relativePath = relativePath.Replace(StringTable.Get(1935), "");

                            relativePath = relativePath.Replace(StringTable.Get(1984), "");

                            relativePath = relativePath.Replace(StringTable.Get(2031), "");

                            relativePath = relativePath.Replace(StringTable.Get(2082), "");

                            relativePath = relativePath.Replace(StringTable.Get(2131), "");

                            relativePath = relativePath.Replace(StringTable.Get(2182), "");
                        }
                        catch
                        {
                        }

                    // Creates any missing levels of the path and does nothing if the directory
                    // already exists.
                    Directory.CreateDirectory(destinationFolder + relativePath);
                    ExportState.TotalMessages = subFolder.ContentCount;
                    // Pages through the folder 100 messages at a time; for a ContentCount of 250
                    // the batches start at 0, 100 and 200. The loop also ends once a stop is
                    // requested or, with the limit on, 20 messages have been saved.
                    for (var i = 0;
                        !ExportState.StopRequested &&
                        (!ExportState.LimitEnabled ||
                         ExportState.SavedCount < 20) &&
                        i < ExportState.TotalMessages;
                        i = i + 100)
                    {
                        var messageInfoCollection = subFolder.GetContents(i, 100);
                        foreach (var messageInfo in messageInfoCollection)
                            try
                            {
                                // Breaking here ends only this batch; the outer loop's condition
                                // then ends the folder.
                                if (ExportState.StopRequested) break;
                                for (; ExportState.PumpEvents;)
                                    Application.DoEvents();
                                // The cap is checked again per message because a single batch of
                                // 100 could otherwise save past 20.
                                if (ExportState.LimitEnabled && ExportState.SavedCount >= 20) break;
                                var mapiMessage = personalStorage.ExtractMessage(messageInfo);

                                // With date filtering on, a message is included only if its
                                // ClientSubmitTime, turned into a string, exactly equals one of
                                // the selected date strings, so both sides must use the same
                                // format.
                                var include = false;
                                if (!ExportState.FilterByDate) include = true;
                                else foreach (var selectedDate in ExportState.SelectedDates)
                                    if (selectedDate == mapiMessage.ClientSubmitTime.ToString()) include = true;

                                var inRange = true;
                                if (ExportState.UseDateRange)
                                {
                                    // A range check that fails excludes the message even when the
                                    // date list matched it.
                                    inRange = IsWithinDateRange(mapiMessage);
                                    if (!inRange) include = false;
                                }

                                if (include)
                                {
                                    var deliveryTime = mapiMessage.DeliveryTime.ToString();
                                    var received = mapiMessage.DeliveryTime;
                                    // The date part is the text before the first occurrence of
                                    // this string; if it is absent, IndexOf returns -1, Substring
                                    // throws, and the outer catch skips the message.
                                    var datePart = deliveryTime.Substring(0,
                                        received.ToString().IndexOf(StringTable.Get(2361)));
                                    // The date part is split on '-', '/' or '.', so 14/03/2021 gives
                                    // {14, 03, 2021}. The patterns below reorder those three parts
                                    // and index all three; with fewer parts the indexing throws,
                                    // and the outer catch skips the message without counting it as
                                    // processed.
                                    var dateParts = datePart.Contains(StringTable.Get(2364))
                                        ? datePart.Split('-')
                                        : datePart.Split('/', '.');

                                    var fileName = mapiMessage.Subject.clean();
                                    var senderName = RemoveInvalidFileNameChars(mapiMessage.SenderName);
                                    // If the pattern equals this value or matches none of the
                                    // cases below, the file name is just the cleaned subject.
                                    if (ExportState.FileNamePattern != StringTable.Get(2367))
                                        if (ExportState.FileNamePattern ==
                                            StringTable.Get(2382))
                                        {
                                            // Keeps the split order 0, 1, 2, rejoined with the
                                            // separator string, and appends it after the subject.
                                            datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                            fileName += datePart;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2443))
                                        {
                                            // Reverses the parts to 2, 1, 0, so {14, 03, 2021}
                                            // becomes 2021, 03, 14 joined by the separator, and
                                            // places sender, subject and then date.
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            fileName = senderName + fileName + datePart;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2518))
                                        {
                                            // Keeps order 0, 1, 2 and puts the date first, then
                                            // sender and subject.
                                            datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                            fileName = datePart + senderName + fileName;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2593))
                                        {
                                            // Reverses the parts and puts the date first, then
                                            // sender and subject.
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            fileName = datePart + senderName + fileName;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2668))
                                        {
                                            // Swaps the first two parts, giving 03, 14, 2021 for
                                            // the example, before sender and subject.
                                            datePart = dateParts[1] + StringTable.Get(2364) + dateParts[0] + StringTable.Get(2364) + dateParts[2];
                                            fileName = datePart + senderName + fileName;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2743))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            // Reversed date followed by the subject only, with no
                                            // sender.
                                            fileName = datePart + fileName;
                                        }

                                    // A failed save is swallowed here, so execution still reaches
                                    // the SavedCount increment.
                                    try
                                    {
                                        // An existing file is never overwritten; the plain name is
                                        // used only when nothing exists at that path.
                                        if (!File.Exists(destinationFolder + relativePath + StringTable.Get(159) +
                                                         fileName + StringTable.Get(3037)))
                                        {
                                            mapiMessage.Save(destinationFolder + relativePath + StringTable.Get(159) +
                                                fileName + StringTable.Get(3037), SaveOptions.DefaultMsg);
                                        }
                                        else
                                        {
                                            // Counts up from 1 to the first unused numbered name;
                                            // if copies 1 and 2 already exist, the message is
                                            // saved as copy 3.
                                            var copyNumber = 1;
                                            while (
                                                File.Exists(destinationFolder + relativePath + StringTable.Get(159) + fileName +
                                                    StringTable.Get(2342) + copyNumber +
                                                    StringTable.Get(3046))) copyNumber++;

                                            mapiMessage.Save(destinationFolder + relativePath + StringTable.Get(159) +
                                                fileName + StringTable.Get(2342) + copyNumber +
                                                StringTable.Get(3046), SaveOptions.DefaultMsg);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // Counts every included message, which is what the limit of 20
                                    // is measured against.
                                    ExportState.SavedCount++;
                                }

                                // Counts each message reached, whether included or filtered out,
                                // but not one that threw before this line.
                                ExportState.ProcessedCount++;
                            }
                            catch
                            {
                            }
                    }

                    // After the match is exported the descent check below is skipped, so the
                    // subfolders of the selected folder are not searched or exported here.
                    continue;
                }

                // Descends only into folders whose converted path occurs in selectedPath and that
                // have subfolders, so branches off that path are never opened.
                if (selectedPath.Contains(
                        folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))))
                    if (folder.HasSubFolders)
                        ExportFolderTree(folder, folder.GetSubFolders(), selectedPath, destinationFolder, personalStorage);
            }
        }
    }
}
