/*
 * Finds the folder whose full path, after one StringTable entry is swapped for another, equals
 * selectedPath, and writes each of its messages as a separate file under outputRoot. ExportFolder
 * scans one level of subfolders and calls itself on any folder whose converted path occurs inside
 * selectedPath, so the search descends only along matching branches. Counters and every option
 * come from static ExportState fields that the rest of the program shares. These fields are
 * checked again for each message, so a stop or hold takes effect during an export. Messages are
 * read in pages of 100, filtered by date, named by the chosen pattern and saved with
 * SaveOptions.DefaultEml.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using BelviVel;

namespace PstExport
{
    partial class PstFolderExporter
    {
        /// <summary>
        /// parentFolder must be the folder that owns subFolders, because the matched folder is
        /// reopened from it by display name. storage extracts the full message for each
        /// MessageInfo.
        /// </summary>
        public static void ExportFolder(FolderInfo parentFolder, FolderInfoCollection subFolders, string selectedPath, string outputRoot, PersonalStorage storage)
        {
            // Filled again for each message from its delivery date text, holding the split pieces
            // in the text's own order.
            string[] dateParts;
            foreach (FolderInfo folder in subFolders)
            {
                // A stop ends the scan of the remaining sibling folders at this level. Callers
                // higher in the recursion reach the same check on their next iteration.
                if (ExportState.StopRequested)
                {
                    break;
                }
                while (ExportState.PumpEvents) Application.DoEvents();
                // An exact match marks the folder to export. The "" + prefix does not change the
                // comparison.
                if (selectedPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    // The matched folder is reopened through its parent by display name instead of
                    // using the loop variable.
                    FolderInfo source = parentFolder.GetSubFolder(folder.DisplayName);
                    // These counters are reset for each folder, so the limit of 20 saved messages
                    // below applies to each exported folder separately. ProcessedCount is not
                    // reset here.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = source.DisplayName;
                    // The output subpath is selectedPath with one StringTable entry removed,
                    // appended directly to outputRoot.
                    string relativePath = selectedPath.Replace(StringTable.Get(2339), "");
                    // When enabled, twelve StringTable entries are stripped from the subpath. An
                    // exception keeps the replacements already made.
                    if (ExportState.SanitizeFolderNames)
                    {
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
                    }
                    // Creates every missing directory in the path and does nothing if the path
                    // already exists.
                    Directory.CreateDirectory(outputRoot + relativePath);
                    int total = source.ContentCount;
                    ExportState.TotalMessages = total;
                    // With total 250, pages start at offsets 0, 100 and 200, and the loop ends
                    // once offset reaches 300.
                    int offset = 0;
                    while (true)
                    {
                        // These checks repeat here because a break in the message loop below only
                        // leaves the current page.
                        if (ExportState.StopRequested)
                        {
                            break;
                        }
                        // With LimitEnabled set, the folder's export ends once 20 messages have
                        // been saved.
                        if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                        {
                            break;
                        }
                        if (offset >= total)
                        {
                            break;
                        }
                        MessageInfoCollection batch = source.GetContents(offset, 100);
                        offset += 100;
                        foreach (MessageInfo info in batch)
                        {
                            // Any exception while extracting, filtering or naming a message is
                            // swallowed, so that message is neither saved nor counted in
                            // ProcessedCount.
                            try
                            {
                                if (ExportState.StopRequested)
                                {
                                    break;
                                }
                                while (ExportState.PumpEvents) Application.DoEvents();
                                if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                {
                                    break;
                                }
                                MapiMessage message = storage.ExtractMessage(info);
                                bool include = false;
                                // With date filtering on, a message is kept only if its
                                // ClientSubmitTime, formatted by ToString, exactly equals one of
                                // the SelectedDates strings.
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
                                bool inRange = true;
                                // The range check runs after the date list and can only turn
                                // include off.
                                if (ExportState.UseDateRange)
                                {
                                    inRange = IsWithinDateRange(message);
                                    if (!inRange)
                                        include = false;
                                }
                                if (include)
                                {
                                    var deliveryText = message.DeliveryTime.ToString();
                                    DateTime deliveryTime = message.DeliveryTime;
                                    // The date portion is the delivery time text up to the first
                                    // occurrence of a StringTable entry.
                                    var datePart = deliveryText.Substring(0, deliveryTime.ToString().IndexOf(StringTable.Get(2361)));
                                    // Text containing that entry is split on '-', and other text
                                    // is split on both '/' and '.'. For example, "A/B/C" yields
                                    // parts [A, B, C].
                                    if (datePart.Contains(StringTable.Get(2364)))
                                        dateParts = datePart.Split('-');
                                    else
                                        dateParts = datePart.Split('/', '.');
                                    var fileName = message.Subject.clean();
                                    var sender = RemoveInvalidFileNameChars(message.SenderName);
                                    // The first pattern compared, and any pattern matching none of
                                    // the branches, keep the cleaned subject alone. With parts [A,
                                    // B, C] joined by a StringTable entry, the branches give
                                    // subject+ABC, sender+subject+CBA, ABC+sender+subject,
                                    // CBA+sender+subject, BAC+sender+subject and CBA+subject, in
                                    // that order.
                                    if (ExportState.FileNamePattern != StringTable.Get(2367))
                                        if (ExportState.FileNamePattern == StringTable.Get(2382))
                                        {
                                            datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                            fileName += datePart;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2443))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            fileName = sender + fileName + datePart;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2518))
                                        {
                                            datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                            fileName = datePart + sender + fileName;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2593))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            fileName = datePart + sender + fileName;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2668))
                                        {
                                            datePart = dateParts[1] + StringTable.Get(2364) + dateParts[0] + StringTable.Get(2364) + dateParts[2];
                                            fileName = datePart + sender + fileName;
                                        }
                                        else if (ExportState.FileNamePattern == StringTable.Get(2743))
                                        {
                                            datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                            fileName = datePart + fileName;
                                        }
                                    try
                                    {
                                        // The target path is outputRoot, the subpath, a separator
                                        // entry, the name and an extension entry. An existing file
                                        // is never overwritten.
                                        if (!File.Exists(outputRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(2962)))
                                        {
                                            message.Save(outputRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(2962), SaveOptions.DefaultEml);
                                        }
                                        else
                                        {
                                            // On a clash, a suffix counting up from 1 is added
                                            // with other StringTable entries until a free path is
                                            // found. If the suffixed name with 1 already exists, 2
                                            // is tried next.
                                            int suffix = 1;
                                            while (true)
                                            {
                                                if (!File.Exists(outputRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(2342) + suffix.ToString() + StringTable.Get(2973)))
                                                {
                                                    break;
                                                }
                                                suffix++;
                                            }
                                            message.Save(outputRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(2342) + suffix.ToString() + StringTable.Get(2973), SaveOptions.DefaultEml);
                                        }
                                    }
                                    catch { }
                                    // The count rises even when Save throws, because the inner
                                    // catch swallows the error.
                                    ExportState.SavedCount++;
                                }
                                // Counts every message that gets this far, whether it was saved or
                                // filtered out.
                                ExportState.ProcessedCount++;
                            }
                            catch { }
                        }
                    }
                    // After an export, the matched folder's own subfolders are not searched.
                    continue;
                }
                // Substring test: only folders whose converted path appears inside selectedPath
                // are descended into, passing the same storage and output root.
                if (selectedPath.Contains(folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))))
                    if (folder.HasSubFolders)
                        ExportFolder(folder, folder.GetSubFolders(), selectedPath, outputRoot, storage);
            }
        }
    }
}
