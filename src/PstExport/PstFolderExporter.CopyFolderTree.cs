/*
 * Copies the messages of one PST folder, found by its path, into a destination PST, rebuilds the
 * folder chain above it there, and can split the output across several PST files by size.
 * CopyFolderTree walks a folder collection. It recurses only into folders whose path occurs inside
 * targetPath, and when a folder's path equals targetPath it builds the destination folders and
 * copies that folder's messages in pages of 100. Stop, pause, limit, filter and progress values
 * are shared through ExportState. NextPartNumber numbers each new split file, and
 * IsWithinDateRange adds an optional date check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using iTextSharp.text.pdf;
using iTextSharp;
namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// destinationFolder, destinationStorage and fileName are reassigned inside the loop, and
        /// those new values carry over to later sibling folders and recursive calls made from this
        /// call, but never back to the caller.
        /// </summary>
        public static void CopyFolderTree(Aspose.Email.Storage.Pst.FolderInfo parentFolder, Aspose.Email.Storage.Pst.FolderInfoCollection folders, string targetPath, Aspose.Email.Storage.Pst.FolderInfo destinationFolder, Aspose.Email.Storage.Pst.PersonalStorage sourceStorage, Aspose.Email.Storage.Pst.PersonalStorage destinationStorage, string outputDirectory, string fileName, string rootFolderName)
        {
            Aspose.Email.Storage.Pst.FolderInfo existingFolder, sourceFolder;
            string[] pathParts;
            string part;
            List<string> parts;
            int index;
            string cleaned;
            int partIndex;
            string partName;
            int count, offset;
            Aspose.Email.Storage.Pst.MessageInfoCollection messages;
            Aspose.Email.Mapi.MapiMessage message;
            bool include;
            bool inRange;
            double maxSize;
            FileInfo outputFile;
            Aspose.Email.Storage.Pst.FolderInfoCollection subFolders;
            // Siblings are handled in collection order, and each one is compared against
            // targetPath after the same path string replacement.
            foreach (Aspose.Email.Storage.Pst.FolderInfo folder in folders)
            {
                // Checked once per folder here and again before each page and each message, so a
                // stop ends the walk at the next check.
                if (ExportState.StopRequested)
                {
                    break;
                }
                while (ExportState.PumpEvents) Application.DoEvents();
                // Exact match means this is the folder to export. After its messages are copied,
                // the continue at the end of this branch keeps the code from descending into its
                // subfolders.
                if (targetPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    // The source folder is looked up again by display name under parentFolder, so
                    // it must be a direct child of the folder passed in.
                    sourceFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    // The per-folder counters are reset here, and TotalMessages is set to the real
                    // count once the folder chain exists.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = sourceFolder.DisplayName;
                    // The path is split on '/', so a path with a leading or doubled slash yields
                    // empty parts.
                    pathParts = targetPath.Split(new char[] { '/' });
                    // Without PreserveTree, the chain is nested under the destinationFolder passed
                    // in. With PreserveTree, its first part is placed directly under the
                    // destination root.
                    if (!ExportState.PreserveTree)
                    {
                        foreach (String pathPart in pathParts)
                        {
                            part = pathPart;
                            // Removes six stored substrings from the part. A part left empty is
                            // skipped, but an empty part is kept when sanitizing is off.
                            if (ExportState.SanitizeFolderNames)
                            {
                                try
                                {
                                    part = part.Replace(StringTable.Get(1812), "");
                                    part = part.Replace(StringTable.Get(1858), "");
                                    part = part.Replace(StringTable.Get(1912), "");
                                    part = part.Replace(StringTable.Get(1984), "");
                                    part = part.Replace(StringTable.Get(2082), "");
                                    part = part.Replace(StringTable.Get(2182), "");
                                    if (part.Length == 0) { continue; }
                                }
                                catch { }
                            }
                            // An existing subfolder of that name is reused. Otherwise the first
                            // matching Contains test picks the container class for a new folder. A
                            // part containing either of the last two strings creates nothing, so
                            // messages land in the parent folder.
                            existingFolder = destinationFolder.GetSubFolder(part);
                            if (existingFolder != null)
                                destinationFolder = existingFolder;
                            else if (part.Contains(StringTable.Get(234)))
                                destinationFolder = destinationFolder.AddSubFolder(part, StringTable.Get(3218));
                            else if (part.Contains(StringTable.Get(414)))
                                destinationFolder = destinationFolder.AddSubFolder(part, StringTable.Get(3252));
                            else if (part.Contains(StringTable.Get(431)))
                                destinationFolder = destinationFolder.AddSubFolder(part, StringTable.Get(3283));
                            else if (!part.Contains(StringTable.Get(1231)) && !part.Contains(StringTable.Get(1216)))
                                destinationFolder = destinationFolder.AddSubFolder(part);
                        }
                    }
                    else
                    {
                        parts = new List<String>();
                        // The non-empty path parts, cleaned when SanitizeFolderNames is set.
                        if (ExportState.SanitizeFolderNames)
                        {
                            try
                            {
                                // Because the try wraps the whole loop, an exception stops the
                                // cleaning and keeps only the parts added before it.
                                for (index = 0; index < pathParts.Count(); index++)
                                {
                                    cleaned = pathParts[index];
                                    cleaned = cleaned.Replace(StringTable.Get(1812), "");
                                    cleaned = cleaned.Replace(StringTable.Get(1858), "");
                                    cleaned = cleaned.Replace(StringTable.Get(1912), "");
                                    cleaned = cleaned.Replace(StringTable.Get(1984), "");
                                    cleaned = cleaned.Replace(StringTable.Get(2082), "");
                                    cleaned = cleaned.Replace(StringTable.Get(2182), "");
                                    if (cleaned.Length > 0) parts.Add(cleaned);
                                }
                            }
                            catch { }
                        }
                        else parts.AddRange(pathParts.Where(pathPart => pathPart.Length > 0));
                        // Unlike the other branch, a part containing StringTable 1231 gets its own
                        // folder with a container class here. Only parts containing StringTable
                        // 1216 are not created.
                        for (partIndex = 0; partIndex < parts.Count; partIndex++)
                        {
                            partName = parts[partIndex];
                            // Only the first part is placed at the root.
                            if (partIndex != 0)
                            {
                                existingFolder = destinationFolder.GetSubFolder(partName);
                                if (existingFolder != null)
                                    destinationFolder = existingFolder;
                                else if (partName.Contains(StringTable.Get(234)))
                                    destinationFolder = destinationFolder.AddSubFolder(partName, StringTable.Get(3218));
                                else if (partName.Contains(StringTable.Get(414)))
                                    destinationFolder = destinationFolder.AddSubFolder(partName, StringTable.Get(3252));
                                else if (partName.Contains(StringTable.Get(431)))
                                    destinationFolder = destinationFolder.AddSubFolder(partName, StringTable.Get(3283));
                                else if (partName.Contains(StringTable.Get(1231)))
                                    destinationFolder = destinationFolder.AddSubFolder(partName, StringTable.Get(3300));
                                else if (!partName.Contains(StringTable.Get(1216)))
                                    destinationFolder = destinationFolder.AddSubFolder(partName);
                            }
                            else
                            {
                                // For the first part, destinationFolder is reset to the root's
                                // child, so the destinationFolder argument is ignored in this
                                // mode.
                                destinationFolder = destinationStorage.RootFolder.GetSubFolder(partName);
                                if (destinationFolder == null)
                                    if (partName.Contains(StringTable.Get(234)))
                                        destinationFolder = destinationStorage.RootFolder.AddSubFolder(partName, StringTable.Get(3218));
                                    else if (partName.Contains(StringTable.Get(414)))
                                        destinationFolder = destinationStorage.RootFolder.AddSubFolder(partName, StringTable.Get(3252));
                                    else if (partName.Contains(StringTable.Get(431)))
                                        destinationFolder = destinationStorage.RootFolder.AddSubFolder(partName, StringTable.Get(3283));
                                    else if (partName.Contains(StringTable.Get(1231)))
                                        destinationFolder = destinationStorage.RootFolder.AddSubFolder(partName, StringTable.Get(3300));
                                    else if (!partName.Contains(StringTable.Get(1216)))
                                        destinationFolder = destinationStorage.RootFolder.AddSubFolder(partName);
                            }
                        }
                    }
                    // Paging through ContentCount: for example, 250 messages are read at offsets
                    // 0, 100 and 200, and the loop ends once offset reaches 300.
                    count = sourceFolder.ContentCount;
                    ExportState.TotalMessages = count;
                    offset = 0;
                    // The loop also stops when LimitEnabled is set and 20 messages have been saved
                    // for this folder, since SavedCount was reset above.
                    while (!(ExportState.StopRequested || (ExportState.LimitEnabled && ExportState.SavedCount >= 20) || offset >= count))
                    {
                        // A page can return fewer than 100 entries. The offset still advances by a
                        // fixed 100.
                        messages = sourceFolder.GetContents(offset, 100);
                        offset += 100;
                        foreach (Aspose.Email.Storage.Pst.MessageInfo messageInfo in messages)
                        {
                            try
                            {
                                // A stop request, or reaching the limit below, leaves only the
                                // current page. The while condition above then ends the paging.
                                if (!ExportState.StopRequested)
                                {
                                    while (ExportState.PumpEvents) Application.DoEvents();
                                    if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                    {
                                        break;
                                    }
                                    // Only messages that are extracted and filtered are counted by
                                    // ProcessedCount. An exception anywhere in this try skips the
                                    // message without updating either counter.
                                    message = sourceStorage.ExtractMessage(messageInfo);
                                    include = false;
                                    // With FilterByDate set, a message is kept only when some
                                    // entry in SelectedDates equals ClientSubmitTime.ToString()
                                    // exactly as text, so the date format has to match.
                                    if (!ExportState.FilterByDate) include = true;
                                    else
                                    {
                                        foreach (String date in ExportState.SelectedDates) if (date == message.ClientSubmitTime.ToString()) include = true;
                                    }

                                    inRange = true;
                                    // The range check can only remove a message that the date list
                                    // let through. It never adds one back.
                                    if (ExportState.UseDateRange)
                                    {
                                        inRange = IsWithinDateRange(message);
                                        if (!inRange) include = false;
                                    }
                                    if (include)
                                    {
                                        // The size check runs before each kept message is added,
                                        // against the PST file named by outputDirectory +
                                        // fileName.
                                        if (ExportState.SplitBySize)
                                        {
                                            maxSize = 0;
                                            outputFile = new FileInfo(outputDirectory + fileName + StringTable.Get(225));
                                            // The limit is the number left after removing a unit
                                            // suffix, times 1024 squared or 1024 cubed. For
                                            // example, a SplitSize matching the first suffix with
                                            // 50 gives 52,428,800 bytes. If neither suffix
                                            // matches, maxSize stays 0, so any file length meets
                                            // the threshold.
                                            if (ExportState.SplitSize.Contains(StringTable.Get(3057)))
                                                maxSize = Convert.ToDouble(ExportState.SplitSize.Replace(StringTable.Get(3062), "")) * 1024 * 1024;
                                            else if (ExportState.SplitSize.Contains(StringTable.Get(3069)))
                                                maxSize = Convert.ToDouble(ExportState.SplitSize.Replace(StringTable.Get(3319), "")) * 1024 * 1024 * 1024;

                                            // FileInfo.Length throws when the file does not exist.
                                            // The outer catch then drops that message.
                                            if (Convert.ToDouble(outputFile.Length) >= maxSize)
                                            {
                                                // The name keeps the part before the first '(' and
                                                // adds NextPartNumber. The increment gives
                                                // each later file a new number.
                                                fileName = fileName.Split('(')[0] + StringTable.Get(2342) + NextPartNumber + StringTable.Get(2358);
                                                // NextPartNumber is shared across calls, so part
                                                // numbers keep rising across folders and recursion
                                                // levels.
                                                NextPartNumber += 1;
                                                // New messages go to this new Unicode PST from now
                                                // on. The previous storage object is no longer
                                                // referenced by this call.
                                                destinationStorage = Aspose.Email.Storage.Pst.PersonalStorage.Create(outputDirectory + fileName + StringTable.Get(225), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
                                                // The chain is rebuilt from the raw, unsanitized
                                                // pathParts, including any empty parts. Only the
                                                // first two container-class cases are used here.
                                                if (!ExportState.PreserveTree)
                                                {
                                                    // In this mode, the chain in a new file starts under
                                                    // a root child named rootFolderName, which is
                                                    // created if missing.
                                                    destinationFolder = destinationStorage.RootFolder.GetSubFolder(rootFolderName);
                                                    if (destinationFolder == null)
                                                        destinationFolder = destinationStorage.RootFolder.AddSubFolder(rootFolderName);
                                                    foreach (String pathPart in pathParts)
                                                    {
                                                        existingFolder = destinationFolder.GetSubFolder(pathPart);
                                                        if (existingFolder != null)
                                                            destinationFolder = existingFolder;
                                                        else if (pathPart.Contains(StringTable.Get(234)))
                                                            destinationFolder = destinationFolder.AddSubFolder(pathPart, StringTable.Get(3218));
                                                        else if (!pathPart.Contains(StringTable.Get(414)))
                                                            destinationFolder = destinationFolder.AddSubFolder(pathPart);
                                                        else
                                                            destinationFolder = destinationFolder.AddSubFolder(pathPart, StringTable.Get(3252));
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (string pathPart in pathParts)
                                                    {
                                                        // The comparison is by value, so any later part with
                                                        // the same name as the first part is also placed at
                                                        // the root.
                                                        if (pathPart != pathParts[0])
                                                        {
                                                            existingFolder = destinationFolder.GetSubFolder(pathPart);
                                                            if (existingFolder != null)
                                                                destinationFolder = existingFolder;
                                                            else if (pathPart.Contains(StringTable.Get(234)))
                                                                destinationFolder = destinationFolder.AddSubFolder(pathPart, StringTable.Get(3218));
                                                            else if (!pathPart.Contains(StringTable.Get(414)))
                                                                destinationFolder = destinationFolder.AddSubFolder(pathPart);
                                                            else
                                                                destinationFolder = destinationFolder.AddSubFolder(pathPart, StringTable.Get(3252));
                                                        }
                                                        else
                                                        {
                                                            destinationFolder = destinationStorage.RootFolder.GetSubFolder(pathPart);
                                                            if (destinationFolder == null)
                                                                if (pathPart.Contains(StringTable.Get(234)))
                                                                    destinationFolder = destinationStorage.RootFolder.AddSubFolder(pathPart, StringTable.Get(3218));
                                                                else if (!pathPart.Contains(StringTable.Get(414)))
                                                                    destinationFolder = destinationStorage.RootFolder.AddSubFolder(pathPart);
                                                                else
                                                                    destinationFolder = destinationStorage.RootFolder.AddSubFolder(pathPart, StringTable.Get(3252));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // A failed AddMessage is ignored, but SavedCount is still
                                        // increased below. The count is of attempts, and it drives
                                        // the limit of 20.
                                        try
                                        {
                                            string entryId = destinationFolder.AddMessage(message);
                                        }
                                        catch { }
                                        ExportState.SavedCount++;
                                    }
                                    // Counts every extracted message that reaches this point,
                                    // whether it was kept or filtered out.
                                    ExportState.ProcessedCount++;

                                }
                                else
                                { break; }

                            }
                            catch { }
                        }
                    }
                    // Skips the recursion check, so a matched folder's children are never visited
                    // from here.
                    continue;
                }
                // Substring test: this folder's path occurs anywhere inside targetPath. A folder
                // on the way to the target therefore qualifies, and so does any other folder whose
                // path text happens to occur within it.
                if (targetPath.Contains
                    (folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))))
                    if (folder.HasSubFolders)
                    {
                        subFolders = folder.GetSubFolders();
                        // This folder becomes parentFolder, so the exact-match branch can look up
                        // its child by display name. The current destination values and fileName
                        // are passed down unchanged.
                        CopyFolderTree(folder, subFolders, targetPath, destinationFolder, sourceStorage, destinationStorage, outputDirectory, fileName, rootFolderName);
                    }
            }
        }
    }
}
