/*
 * Exports selected mail stores either into new PST stores or into per-file RTF directories beneath
 * a timestamped output directory. Both methods read shared ExportState, where FilterByDate picks
 * between two paths. One path walks the SelectedDates list: a file entry opens a source store, and
 * the folder entries after it are copied from that store. The other takes a single source path and
 * folder from SelectedPath. The per-folder work goes to CopyFolderTree or ExportFoldersToRtf with
 * the open source store and the destination. Each run then closes its stores, sets SavedCount and
 * ExportCompleted, shows a finish or stop message and opens the output directory with the program
 * named by string 357.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Storage.Pst;

namespace PstExport
{
    partial class PstFolderExporter
    {
        /// <summary>
        /// Writes the selection into PST output. When SeparatePstPerFile is false, all sources go
        /// into one combined store; when it is true, each source file gets its own store.
        /// StopRequested is checked between entries, and PumpEvents holds the loop while UI
        /// messages are processed.
        /// </summary>
        public static void SplitIntoPst()
        {
            string fileName;
            string outputDirectory = string.Empty;
            // The output base is OutputRoot, then string 162, then the current time in pattern
            // 181. Appending string 159 to that base forms the directory that receives the stores.
            if (!Directory.Exists(ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString(StringTable.Get(181))))
            {/* If the Folder Doesn't Exist */
                Directory.CreateDirectory(ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString
                                              (StringTable.Get(181)) + StringTable.Get(159));
            }
            string path = ExportState.OutputRoot + StringTable.Get(162) +
                          DateTime.Now.ToString(StringTable.Get(181)) + StringTable.Get(159);
            // Kept apart from path so the final Directory.Exists check and the directory opened at
            // the end refer to this output directory.
            outputDirectory = path;

            string name = null;
            // The processed counter starts from zero for this run.
            ExportState.ProcessedCount = 0;
            PersonalStorage outputPst = null;
            FolderInfo targetFolder = null;
            string rootFolderName = null;
            PersonalStorage sourcePst = null;
            //Loop Through Folder In List
            if (ExportState.FilterByDate == false)
            {
                if (ExportState.SeparatePstPerFile == false)
                {
                    // In combined mode, one Unicode store is created up front and receives every
                    // source file. It is named with string 1129 and the time in pattern 839, with
                    // extension 225.
                    name = StringTable.Get(1129) + DateTime.Now.ToString(StringTable.Get(839));
                    outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                    // Creates the nine standard folders of the store. Each call overwrites
                    // targetFolder, so after this block it holds the Sent Items folder until a
                    // file entry replaces it with that file's own subfolder.
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1158), StandardIpmFolder.Appointments);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1169), StandardIpmFolder.Contacts);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.DeletedItems);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1203), StandardIpmFolder.Drafts);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1216), StandardIpmFolder.Inbox);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1231), StandardIpmFolder.Outbox);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1242), StandardIpmFolder.Notes);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1255), StandardIpmFolder.Journal);
                    targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1274), StandardIpmFolder.SentItems);
                }
                // Entries containing the path separator are source files. Entries without one are
                // folder names inside the most recently opened file. A file entry must therefore
                // come before its folder entries, because those entries read from sourcePst.
                foreach (string entry in ExportState.SelectedDates)
                {
                    if (ExportState.StopRequested) break;
                    // While PumpEvents stays true, the loop spins on Application.DoEvents. The
                    // window keeps responding, and the export waits here until the flag is
                    // cleared.
                    while (ExportState.PumpEvents)
                        Application.DoEvents();
                    if (!entry.Contains(StringTable.Get(159)))
                    {
                        // The folders of a file that could not be opened are skipped.
                        if (sourcePst == null) continue;
                        // The folder tree is read from the source root each time. The entry names
                        // which folder CopyFolderTree copies into targetFolder of the current
                        // output store.
                        FolderInfoCollection folderInfoCollection = sourcePst.RootFolder.GetSubFolders();
                        CopyFolderTree(sourcePst.RootFolder, folderInfoCollection, entry, targetFolder, sourcePst, outputPst, path, name, rootFolderName);
                    }
                    else 
                    {
                        // The file name is the text after the last string 159, cut at the last
                        // string 222. For an entry shaped like dir + 159 + mail + 222 + ext,
                        // fileName becomes mail. If the name holds no string 222, LastIndexOf
                        // returns -1 and Substring throws ArgumentOutOfRangeException.
                        fileName = entry.Substring(entry.LastIndexOf(StringTable.Get(159)) + 1);
                        fileName = fileName.Substring(0, fileName.LastIndexOf(StringTable.Get(222)));
                        // CurrentFileName publishes the file name with extension 225 to shared
                        // state.
                        ExportState.CurrentFileName = fileName + StringTable.Get(225);

                        if (ExportState.SeparatePstPerFile == false)
                        {

                            rootFolderName = fileName;

                            // An existing subfolder with the same name is reused, so two source
                            // files with the same base name share one folder in the combined
                            // store.
                            targetFolder = outputPst.RootFolder.GetSubFolder(fileName) ?? outputPst.RootFolder.AddSubFolder(fileName);

                        }
                        else
                        {
                            name = fileName;
                            rootFolderName = fileName;
                            // Each source file gets its own store, named after the file.
                            // targetFolder is left pointing at the last predefined folder created.
                            // The previous file's store is closed first.
                            outputPst?.Dispose();
                            outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1158), StandardIpmFolder.Appointments);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1169), StandardIpmFolder.Contacts);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.DeletedItems);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1203), StandardIpmFolder.Drafts);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1216), StandardIpmFolder.Inbox);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1231), StandardIpmFolder.Outbox);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1242), StandardIpmFolder.Notes);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1255), StandardIpmFolder.Journal);
                            targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1274), StandardIpmFolder.SentItems);
                        }

                        // The previous file is closed. If this one cannot be opened, the error is
                        // ignored and sourcePst stays null.
                        sourcePst?.Dispose();
                        sourcePst = null;
                        try
                        {
                            // Any failure opening the source is swallowed. The folder entries that
                            // follow are then skipped by the null check.
                            sourcePst = PersonalStorage.FromFile(entry);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else
            {
                // SelectedPath holds the source path and the folder name, joined by the marker
                // string 156. The split happens at the first occurrence of that marker.
                string pstPath = ExportState.SelectedPath.Substring(0,ExportState.SelectedPath.IndexOf(StringTable.Get(156)));

                // The +1 skips one character from where the marker starts, and everything after
                // that becomes folderPath.
                string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.Get(156))+1);
                string selectedFileName = pstPath.Substring(pstPath.LastIndexOf(StringTable.Get(159))+1);
                selectedFileName = selectedFileName.Substring(0,selectedFileName.LastIndexOf(StringTable.Get(222)));
                ExportState.CurrentFileName = selectedFileName + StringTable.Get(225);
                // This open has no try block, so a store that cannot be opened ends the export
                // with the exception.
                sourcePst = PersonalStorage.FromFile(pstPath);
                FolderInfoCollection folderInfoCollection = sourcePst.RootFolder.GetSubFolders();
                
                // Per-file mode names the store after the source file, while combined mode uses
                // string 1129 and the time in pattern 839.
                if (ExportState.SeparatePstPerFile == true)
                {
                    name = selectedFileName;
                    outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                }
                else
                {
                    name = StringTable.Get(1129) + DateTime.Now.ToString(StringTable.Get(839));
                    outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                    // The predefined folder calls that follow replace targetFolder, so the file's
                    // subfolder is taken again after them for CopyFolderTree.
                    targetFolder = outputPst.RootFolder.GetSubFolder(selectedFileName) ?? outputPst.RootFolder.AddSubFolder(selectedFileName);
                }
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1158), StandardIpmFolder.Appointments);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1169), StandardIpmFolder.Contacts);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.DeletedItems);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1203), StandardIpmFolder.Drafts);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1216), StandardIpmFolder.Inbox);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1231), StandardIpmFolder.Outbox);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1242), StandardIpmFolder.Notes);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1255), StandardIpmFolder.Journal);
                targetFolder = outputPst.CreatePredefinedFolder(StringTable.Get(1274), StandardIpmFolder.SentItems);
                // In combined mode, the file's subfolder, added before the predefined folders,
                // becomes the copy target. In per-file mode, targetFolder stays on the Sent Items
                // folder from the last call.
                if (ExportState.SeparatePstPerFile == false) targetFolder = outputPst.RootFolder.GetSubFolder(selectedFileName);
                rootFolderName = selectedFileName;
                // Only the folder named by folderPath is passed, so just that branch of the source
                // is copied.
                CopyFolderTree(sourcePst.RootFolder, folderInfoCollection, folderPath, targetFolder, sourcePst, outputPst, path, name, rootFolderName);
                sourcePst.Dispose();
            }
            // Closes the last source opened by the loop and the output store.
            sourcePst?.Dispose();
            outputPst?.Dispose();
            // SavedCount is set to TotalMessages whether or not the run was stopped.
            ExportState.SavedCount = ExportState.TotalMessages;
            // Message 249 is shown after a stop, and message 288 after a full run.
            if (ExportState.StopRequested)
            {
                MessageBox.Show(StringTable.Get(249), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else MessageBox.Show(StringTable.Get(288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // MessageBox.Show is modal, so ExportCompleted is set only after the user closes the
            // message.
            ExportState.ExportCompleted = true;
            if (Directory.Exists(outputDirectory))
            {
                // Starts the program named by string 357 with the output directory as its
                // argument.
                System.Diagnostics.Process.Start(StringTable.Get(357), outputDirectory);
            }
        }

        /// <summary>
        /// Writes the selected folders as RTF beneath a directory named by ExportFormatName inside
        /// the timestamped output base, with one subdirectory per source file. The list walk and
        /// the single-selection path follow SplitIntoPst, but they build directories instead of
        /// stores.
        /// </summary>
        public static void ExportPstFilesToRtf()
        {
            string fileName;
            string outputDirectory = string.Empty;
            ExportState.ProcessedCount = 0;

            if (!Directory.Exists(ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString(StringTable.Get(181))))
            {/* If the Folder Doesn't Exist */
                // CreateDirectory also creates missing parents, so the timestamp, format and
                // trailing directories appear in one call.
                Directory.CreateDirectory(ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString
                                                             (StringTable.Get(181)) +
                                                             StringTable.Get(159) +
                                                             ExportState.ExportFormatName +
                                                             StringTable.Get(159));
            }
            string path = ExportState.OutputRoot + StringTable.Get(162) +
                          DateTime.Now.ToString(StringTable.Get(181))
                          + StringTable.Get(159) +
                          ExportState.ExportFormatName +
                          StringTable.Get(159);
            outputDirectory = path;
            // OutputFolder is a shared field. If the folder with suffix 382 exists, the files
            // under suffix 397 are deleted; otherwise the folder is created. Either way,
            // OutputFolder is then extended by string 397 and handed to ExportFoldersToRtf.
            if (Directory.Exists(OutputFolder + StringTable.Get(382)))
            {
                String[] files = Directory.GetFiles(OutputFolder + StringTable.Get(397));
                foreach (String file in files) File.Delete(file);
                OutputFolder = OutputFolder + StringTable.Get(397);
            }
            else
            {
                Directory.CreateDirectory(OutputFolder + StringTable.Get(382));
                OutputFolder = OutputFolder + StringTable.Get(397);
            }
            if (ExportState.FilterByDate == false)
            {
                PersonalStorage sourcePst = null;

                string targetDirectory = null;

                foreach (string entry in ExportState.SelectedDates)
                {
                    if (ExportState.StopRequested) break;
                    while (ExportState.PumpEvents)
                        Application.DoEvents();
                    if (!entry.Contains(StringTable.Get(159)))
                    {
                        // Folder entries read from the store opened by the last file entry, so a
                        // file entry must come before them in SelectedDates.
                        FolderInfoCollection folderInfoCollection = sourcePst.RootFolder.GetSubFolders();
                        // Folder entries containing string 234 or string 414 are skipped and
                        // produce no RTF output.
                        if (!entry.Contains(StringTable.Get(234))) if (!entry.Contains(StringTable.Get(414))) ExportFoldersToRtf(sourcePst.RootFolder, folderInfoCollection, entry, targetDirectory, sourcePst, OutputFolder);
                    }
                    else
                    {

                        fileName = entry.Substring(entry.LastIndexOf(StringTable.Get(159)) + 1);
                        fileName = fileName.Substring(0, fileName.LastIndexOf(StringTable.Get(222)));
                        ExportState.CurrentFileName = fileName + StringTable.Get(225);
                        // A directory named after the source file is made under path, and
                        // CreateDirectory does nothing when it already exists.
                        Directory.CreateDirectory(path + fileName);
                        // targetDirectory is the directory for the current source file, with a
                        // trailing separator. Following folder entries are written there.
                        targetDirectory = path + fileName + StringTable.Get(159);
                        sourcePst?.Dispose();
                        // No try block surrounds this open, so a store that fails to open ends the
                        // export with the exception.
                        sourcePst = PersonalStorage.FromFile(entry);
                    }
                }
                // Closes the store opened for the last file entry.
                sourcePst?.Dispose();
            }
            else
            {
                // SelectedPath is split at the first marker 156 into source path and folder path,
                // as in SplitIntoPst.
                string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.Get(156)));
                string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.Get(156))+1);

                string selectedFileName = pstPath.Substring(pstPath.LastIndexOf(StringTable.Get(159)) + 1);
                selectedFileName = selectedFileName.Substring(0, selectedFileName.LastIndexOf(StringTable.Get(222)));
                ExportState.CurrentFileName = selectedFileName + StringTable.Get(225);
                Directory.CreateDirectory(path + selectedFileName);
                // path gains the source file's directory and a trailing separator, so
                // ExportFoldersToRtf writes beneath it.
                path = path + selectedFileName + StringTable.Get(159);
                PersonalStorage sourcePst = PersonalStorage.FromFile(pstPath);
                FolderInfoCollection folderInfoCollection = sourcePst.RootFolder.GetSubFolders();
                // The same 234 and 414 filter applies here, so a filtered folder leaves the file's
                // directory empty.
                if (!folderPath.Contains(StringTable.Get(234))) if (!folderPath.Contains(StringTable.Get(414))) ExportFoldersToRtf(sourcePst.RootFolder, folderInfoCollection, folderPath, path, sourcePst, OutputFolder);
                sourcePst.Dispose();
            }
            // The count, the messages and the final directory launch follow the same order as in
            // SplitIntoPst.
            ExportState.SavedCount = ExportState.TotalMessages;
            if (ExportState.StopRequested) MessageBox.Show(StringTable.Get(249), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                MessageBox.Show(StringTable.Get(288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            ExportState.ExportCompleted = true;
            if (Directory.Exists(outputDirectory))
            {
                System.Diagnostics.Process.Start(StringTable.Get(357), outputDirectory);
            }
        }

    }

}
