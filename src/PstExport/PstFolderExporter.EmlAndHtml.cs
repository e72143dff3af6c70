/*
 * Exports messages from PST storages into a dated folder tree under ExportState.OutputRoot, and
 * walks an Exchange folder path, creating each level. The three export methods run the same steps
 * and differ only in the per-folder routine they call: ExportFolders2, ExportFolder or
 * ExportFolderMessages. Each resets the progress count and builds the output root. It then either
 * walks ExportState.SelectedDates, opening a storage for each file entry and exporting the folder
 * entries that follow it, or exports the single folder named in ExportState.SelectedPath. It ends
 * by reporting a stopped or finished run and opening the output folder. EnsureExchangeFolderPath
 * recurses through ExportState.ExchangeClient and leaves the deepest matching folder in
 * ExchangeFolder.
 */
using System;
using System.IO;
using Aspose.Email.Storage.Pst;
using System.Collections.Generic;
using System.Diagnostics;
using Aspose.Email.Clients.Exchange;
using System.Windows.Forms;
namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Hands each selected folder to ExportFolders2, then sets SavedCount and ExportCompleted
        /// and shows a dialog. All of this runs on the calling thread, which stays responsive only
        /// through the DoEvents pumping in the loop.
        /// </summary>
        public static void ExportPstFiles2()
        {
            // Resets the shared progress counter before any folder is visited, so counts from an
            // earlier run do not carry over.
            ExportState.ProcessedCount = 0;
            string mainDirectory = ExportState.OutputRoot + StringTable.GetString(162);
            // Only the dated folder is tested, and the date format comes from string 181. If it
            // already exists, the format subfolder is not made here, but the later
            // Directory.CreateDirectory calls for each storage create any missing parent folders.
            if (!Directory.Exists(mainDirectory + DateTime.Now.ToString(StringTable.GetString(181))))
            {
                Directory.CreateDirectory(ExportState.OutputRoot + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181)) + StringTable.GetString(159) + ExportState.ExportFormatName + StringTable.GetString(159));
            }
            // This is the format folder inside the dated folder. Storage folders are created
            // beneath it.
            string subdirectory = ExportState.OutputRoot + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181)) + StringTable.GetString(159) + ExportState.ExportFormatName + StringTable.GetString(159);
            // Keeps the format folder so that it is the one opened at the end, even after the
            // date-filter branch moves subdirectory down to one storage.
            string outputDirectory = subdirectory;
            if (ExportState.FilterByDate == false)
            {
                // openStorage and targetDirectory carry over from one loop pass to the next: a
                // file entry sets them, and the folder entries after it use them.
                PersonalStorage openStorage = null; string targetDirectory = null;
                // Order matters in SelectedDates. Any entry without string 159 refers to the
                // storage opened by the most recent earlier entry that has it, so each file entry
                // must come before its folders.
                foreach (string item in ExportState.SelectedDates)
                {
                    // A stop request is checked once before each entry. The entry already being
                    // exported runs to completion.
                    if (ExportState.StopRequested == true) break;
                    while (ExportState.PumpEvents) Application.DoEvents();
                    // Entries without string 159 are taken as folder paths inside the open
                    // storage. The root's subfolder list is read again for every such entry.
                    if (!item.Contains(StringTable.GetString(159)))
                    {
                        FolderInfoCollection subFolders = openStorage.RootFolder.GetSubFolders();
                        // Folder paths that contain string 234 or 414 are skipped. Those are the
                        // same strings that pick Contact and Appointment folders in
                        // EnsureExchangeFolderPath.
                        if (!item.Contains(StringTable.GetString(234)))
                        {
                            if (!item.Contains(StringTable.GetString(414)))
                                ExportFolders2(openStorage.RootFolder, subFolders, item, targetDirectory, openStorage);
                        }
                    }
                    else
                    {
                        // File entry: keeps the text after the last string 159, then cuts it at
                        // the last string 222. The result names both the output folder and the
                        // progress label.
                        string folderName = item.Substring(item.LastIndexOf(StringTable.GetString(159)) + 1);
                        folderName = folderName.Substring(0, folderName.LastIndexOf(StringTable.GetString(222)));
                        ExportState.CurrentFileName = folderName + StringTable.GetString(225);
                        // Directory.CreateDirectory does nothing for a folder that already exists,
                        // so two files with the same base name write into one folder.
                        Directory.CreateDirectory(subdirectory + folderName);
                        targetDirectory = subdirectory + folderName + StringTable.GetString(159);
                        // Releases the previous storage before the next one is opened, so only one
                        // storage is held at a time.
                        openStorage?.Dispose();
                        openStorage = PersonalStorage.FromFile(item);
                    }
                }
                // Releases the storage opened by the last file entry, including when the loop
                // ended early on a stop request.
                openStorage?.Dispose();
            }
            else
            {
                // SelectedPath holds the file path and the folder path joined by the first
                // string 156. Without that marker, IndexOf returns -1 and Substring throws.
                string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.GetString(156)));
                // The folder path starts one character after the position where the first string
                // 156 begins.
                string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.GetString(156)) + 1);
                // Derives the storage name the same way as a file entry in the loop above.
                string pstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.GetString(159)) + 1);
                pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
                ExportState.CurrentFileName = pstName + StringTable.GetString(225);
                Directory.CreateDirectory(subdirectory + pstName);
                // From here on, subdirectory points at this storage's folder, while
                // outputDirectory still holds the format folder.
                subdirectory = subdirectory + pstName + StringTable.GetString(159);
                PersonalStorage pst = PersonalStorage.FromFile(pstPath);
                FolderInfoCollection folders = pst.RootFolder.GetSubFolders();
                // The same string 234 and 414 filter as in the loop, so a selected folder of those
                // kinds is opened and released without being exported.
                if (!folderPath.Contains(StringTable.GetString(234)))
                {
                    if (!folderPath.Contains(StringTable.GetString(414)))
                        ExportFolders2(pst.RootFolder, folders, folderPath, subdirectory, pst);
                }

                pst.Dispose();
            }
            // SavedCount is set to the total whether or not a stop was requested.
            ExportState.SavedCount = ExportState.TotalMessages;
            // String 249 is shown after a stop request and string 288 otherwise. ExportCompleted
            // is set in both cases.
            if (ExportState.StopRequested == true)
            {
                MessageBox.Show(StringTable.GetString(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(StringTable.GetString(288), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ExportState.ExportCompleted = true;
            // Starts the program named by string 357 with the output folder as its argument. The
            // Process object is not kept.
            if (Directory.Exists(outputDirectory))
                Process.Start(StringTable.GetString(357), outputDirectory);
        }
        /// <summary>
        /// Same flow as ExportPstFiles2, but each folder goes to ExportFolder.
        /// </summary>
        public static void ExportPstFilesWithDialog()
        {
            ExportState.ProcessedCount = 0;
            string mainDirectory = ExportState.OutputRoot + StringTable.GetString(162);
            if (!Directory.Exists(mainDirectory + DateTime.Now.ToString(StringTable.GetString(181))))
            {
                Directory.CreateDirectory(ExportState.OutputRoot + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181)) + StringTable.GetString(159) + ExportState.ExportFormatName + StringTable.GetString(159));
            }
            string subdirectory = ExportState.OutputRoot + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181)) + StringTable.GetString(159) + ExportState.ExportFormatName + StringTable.GetString(159);
            string outputDirectory = subdirectory;
            if (ExportState.FilterByDate == false)
            {
                PersonalStorage openStorage = null; string targetDirectory = null;
                foreach (string item in ExportState.SelectedDates)
                {
                    if (ExportState.StopRequested == true) break;
                    while (ExportState.PumpEvents) Application.DoEvents();
                    if (!item.Contains(StringTable.GetString(159)))
                    {
                        // As above, a folder entry depends on the storage opened by an earlier
                        // file entry in SelectedDates.
                        FolderInfoCollection subFolders = openStorage.RootFolder.GetSubFolders();
                        if (!item.Contains(StringTable.GetString(234)))
                        {
                            if (!item.Contains(StringTable.GetString(414)))
                                ExportFolder(openStorage.RootFolder, subFolders, item, targetDirectory, openStorage);
                        }
                    }
                    else
                    {
                        string folderName = item.Substring(item.LastIndexOf(StringTable.GetString(159)) + 1);
                        folderName = folderName.Substring(0, folderName.LastIndexOf(StringTable.GetString(222)));
                        ExportState.CurrentFileName = folderName + StringTable.GetString(225);
                        Directory.CreateDirectory(subdirectory + folderName);
                        targetDirectory = subdirectory + folderName + StringTable.GetString(159);
                        openStorage?.Dispose();
                        openStorage = PersonalStorage.FromFile(item);
                    }
                }
                openStorage?.Dispose();
            }
            else
            {
                string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.GetString(156)));
                string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.GetString(156)) + 1);
                string pstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.GetString(159)) + 1);
                pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
                ExportState.CurrentFileName = pstName + StringTable.GetString(225);
                Directory.CreateDirectory(subdirectory + pstName);
                subdirectory = subdirectory + pstName + StringTable.GetString(159);
                PersonalStorage pst = PersonalStorage.FromFile(pstPath);
                FolderInfoCollection folders = pst.RootFolder.GetSubFolders();
                if (!folderPath.Contains(StringTable.GetString(234)))
                {
                    if (!folderPath.Contains(StringTable.GetString(414)))
                        ExportFolder(pst.RootFolder, folders, folderPath, subdirectory, pst);
                }
                pst.Dispose();
            }
            ExportState.SavedCount = ExportState.TotalMessages;
            if (ExportState.StopRequested == true)
            {
                MessageBox.Show(StringTable.GetString(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(StringTable.GetString(288), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            ExportState.ExportCompleted = true;
            if (Directory.Exists(outputDirectory))
            {
                // Disposing the Process releases only the local handle. The started program keeps
                // running.
                using (Process proc = Process.Start(StringTable.GetString(357), outputDirectory))
                {
                }
            }
        }
        /// <summary>
        /// path is split on '/', and i indexes the segment to make under folder. A root call with
        /// path "A/B" and i = 0 creates A, finds it, recurses with i = 1 to create B inside it, and
        /// stores B in ExchangeFolder. path must not be empty, and i must be a valid segment index.
        /// </summary>
        public static void EnsureExchangeFolderPath(string path, ExchangeFolderInfo folder, int i)
        {
            string trimmedPath;
            // A single leading string 156 is removed so that the split does not yield an empty
            // first segment.
            if (path.Substring(0, 1) == StringTable.GetString(156))
            {
                trimmedPath = path.Remove(0, 1);
            }
            else
            {
                trimmedPath = path;
            }
            string[] segments = trimmedPath.Split('/');
            // Creation errors are ignored, so a segment that already exists, or that fails to be
            // created, still goes on to the lookup below.
            try
            {
                // The folder type is chosen from the whole path, not from the segment, so every
                // level of one path is created with the same type. String 414 is checked first,
                // then 234, then 431, and any other path gets a plain folder.
                if (path.Contains(StringTable.GetString(414)))
                {
                    ExportState.ExchangeClient.CreateFolder(folder.Uri, segments[i], ExchangeFolderType.Appointment);
                }
                else if (path.Contains(StringTable.GetString(234)))
                {
                    ExportState.ExchangeClient.CreateFolder(folder.Uri, segments[i], ExchangeFolderType.Contact);
                }
                else if (!path.Contains(StringTable.GetString(431)))
                {
                    ExportState.ExchangeClient.CreateFolder(folder.Uri, segments[i]);
                }
                else
                {
                    ExportState.ExchangeClient.CreateFolder(folder.Uri, segments[i], ExchangeFolderType.Task);
                }
            }
            catch
            {
            }
            // Lists the subfolders again after the create, so a folder made just now can be
            // matched by its display name.
            foreach (ExchangeFolderInfo subFolder in ExportState.ExchangeClient.ListSubFolders(folder.Uri))
            {
                if (ExportState.StopRequested == true) break;
                while (ExportState.PumpEvents) Application.DoEvents();
                // A match that is not the last segment recurses with the next index. The loop then
                // keeps scanning the remaining subfolders against this segment.
                if (subFolder.DisplayName == segments[i])
                    if (i >= segments.Length - 1) ExchangeFolder = subFolder; else { EnsureExchangeFolderPath(path, subFolder, i + 1); }
            }
        }
        /// <summary>
        /// Same flow as ExportPstFiles2, but each folder goes to ExportFolderMessages.
        /// </summary>
        public static void ExportPstFilesToHtml()
        {
            ExportState.ProcessedCount = 0;
            string mainDirectory = ExportState.OutputRoot + StringTable.GetString(162);
            if (!Directory.Exists(mainDirectory + DateTime.Now.ToString(StringTable.GetString(181))))
            {
                Directory.CreateDirectory(ExportState.OutputRoot + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181)) + StringTable.GetString(159) + ExportState.ExportFormatName + StringTable.GetString(159));
            }
            string subdirectory = ExportState.OutputRoot + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181)) + StringTable.GetString(159) + ExportState.ExportFormatName + StringTable.GetString(159);
            string outputDirectory = subdirectory;
            if (ExportState.FilterByDate == false)
            {
                PersonalStorage openStorage = null; string targetDirectory = null;
                foreach (string item in ExportState.SelectedDates)
                {
                    if (ExportState.StopRequested == true) break;
                    while (ExportState.PumpEvents) Application.DoEvents();
                    // Entries without string 159 use the storage and target folder set by the
                    // latest file entry.
                    if (!item.Contains(StringTable.GetString(159)))
                    {
                        FolderInfoCollection subFolders = openStorage.RootFolder.GetSubFolders();
                        if (!item.Contains(StringTable.GetString(234)))
                        {
                            if (!item.Contains(StringTable.GetString(414)))
                                ExportFolderMessages(openStorage.RootFolder, subFolders, item, targetDirectory, openStorage);
                        }
                    }
                    else
                    {
                        string folderName = item.Substring(item.LastIndexOf(StringTable.GetString(159)) + 1);
                        folderName = folderName.Substring(0, folderName.LastIndexOf(StringTable.GetString(222)));
                        ExportState.CurrentFileName = folderName + StringTable.GetString(225);
                        Directory.CreateDirectory(subdirectory + folderName);
                        targetDirectory = subdirectory + folderName + StringTable.GetString(159);
                        openStorage?.Dispose();
                        openStorage = PersonalStorage.FromFile(item);
                    }
                }
                openStorage?.Dispose();
            }
            else
            {
                string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.GetString(156)));
                string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.GetString(156)) + 1);
                string pstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.GetString(159)) + 1);
                pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
                ExportState.CurrentFileName = pstName + StringTable.GetString(225);
                Directory.CreateDirectory(subdirectory + pstName);
                subdirectory = subdirectory + pstName + StringTable.GetString(159);
                PersonalStorage pst = PersonalStorage.FromFile(pstPath);
                FolderInfoCollection folders = pst.RootFolder.GetSubFolders();
                if (!folderPath.Contains(StringTable.GetString(234)))
                {
                    if (!folderPath.Contains(StringTable.GetString(414)))
                        ExportFolderMessages(pst.RootFolder, folders, folderPath, subdirectory, pst);
                }
                pst.Dispose();
            }
            ExportState.SavedCount = ExportState.TotalMessages;
            if (ExportState.StopRequested == true)
            {
                MessageBox.Show(StringTable.GetString(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(StringTable.GetString(288), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            ExportState.ExportCompleted = true;
            if (Directory.Exists(outputDirectory))
            {
                // The output folder opened here is the format folder, never one storage's
                // subfolder.
                using (Process proc = Process.Start(StringTable.GetString(357), outputDirectory))
                {
                }
            }
        }
    }
}
