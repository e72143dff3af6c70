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
        /// Exports the selected sources into new mailbox files: one combined store, or one store
        /// per source file when SeparatePstPerFile is set. Progress, pause and stop are driven
        /// through ExportState.
        /// </summary>
        public static void SplitIntoPst()
        {
            string split;
            string newe = string.Empty;
            string get = ExportState.OutputRoot;
            string gets = StringTable.Get(162);
            // The timestamped output directory is named from DateTime.Now. The name is built again
            // below, so the directory created here and the path used later match only while the
            // formatted time stays the same.
            if (!Directory.Exists(get + gets + DateTime.Now.ToString(StringTable.Get(181))))
            {/* If the Folder Doesn't Exist */
                Directory.CreateDirectory(ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString
                                              (StringTable.Get(181)) + StringTable.Get(159));
            }
            string path = ExportState.OutputRoot + StringTable.Get(162) +
                          DateTime.Now.ToString(StringTable.Get(181)) + StringTable.Get(159);
            newe = path;

            string name = null;
            ExportState.ProcessedCount = 0;
            PersonalStorage outputPst = null;
            FolderInfo fs = null;
            string down = null;
            PersonalStorage db = null;
            //Loop Through Folder In List
            if (ExportState.FilterByDate == false)
            {
                // In combined mode a single store is created before the loop. Every source file
                // then gets its own subfolder inside it.
                if (ExportState.SeparatePstPerFile == false)
                {
                    name = StringTable.Get(1129) + DateTime.Now.ToString(StringTable.Get(839));
                    outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1158), StandardIpmFolder.Appointments);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1169), StandardIpmFolder.Contacts);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.DeletedItems);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1203), StandardIpmFolder.Drafts);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1216), StandardIpmFolder.Inbox);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1231), StandardIpmFolder.Outbox);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1242), StandardIpmFolder.Notes);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1255), StandardIpmFolder.Journal);
                    fs = outputPst.CreatePredefinedFolder(StringTable.Get(1274), StandardIpmFolder.SentItems);
                }
                // Entries containing the path separator are source files. Entries without one are
                // folder names inside the most recently opened file. A file entry must therefore
                // come before its folder entries, because those entries read from db.
                foreach (string us in ExportState.SelectedDates)
                {
                    // Stop is only checked between entries, so a folder copy already under way
                    // runs to completion first.
                    if (ExportState.StopRequested) break;
                    // Pause is a busy wait that keeps pumping UI messages until PumpEvents is
                    // cleared.
                    while (ExportState.PumpEvents)
                        Application.DoEvents();
                    if (!us.Contains(StringTable.Get(159)))
                    {
                        // The folders of a file that could not be opened are skipped.
                        if (db == null) continue;
                        FolderInfoCollection folderInfoCollection = db.RootFolder.GetSubFolders();
                        CopyFolderTree(db.RootFolder, folderInfoCollection, us, fs, db, outputPst, path, name, down);
                    }
                    else 
                    {
                        // This takes the file name between the last separator and the last
                        // extension marker. A file name without the marker makes LastIndexOf
                        // return -1 and Substring throw.
                        split = us.Substring(us.LastIndexOf(StringTable.Get(159)) + 1);
                        split = split.Substring(0, split.LastIndexOf(StringTable.Get(222)));
                        ExportState.CurrentFileName = split + StringTable.Get(225);

                        if (ExportState.SeparatePstPerFile == false)
                        {

                            down = split;

                            // An existing subfolder is reused, so two sources with the same file
                            // name share one target folder.
                            fs = outputPst.RootFolder.GetSubFolder(split) ?? outputPst.RootFolder.AddSubFolder(split);

                        }
                        else
                        {
                            name = split;
                            down = split;
                            // Each source file gets its own store, named after the file. fs is
                            // left pointing at the last predefined folder created. The previous
                            // file's store is closed first.
                            outputPst?.Dispose();
                            outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1158), StandardIpmFolder.Appointments);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1169), StandardIpmFolder.Contacts);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.DeletedItems);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1203), StandardIpmFolder.Drafts);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1216), StandardIpmFolder.Inbox);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1231), StandardIpmFolder.Outbox);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1242), StandardIpmFolder.Notes);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1255), StandardIpmFolder.Journal);
                            fs = outputPst.CreatePredefinedFolder(StringTable.Get(1274), StandardIpmFolder.SentItems);
                        }

                        // The previous file is closed. If this one cannot be opened, the error is
                        // ignored and db stays null.
                        db?.Dispose();
                        db = null;
                        try
                        {
                            db = PersonalStorage.FromFile(us);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else
            {
                // SelectedItem holds the source path and the folder name, joined by the marker
                // string 156. The split happens at the first occurrence of that marker.
                string f = ExportState.SelectedItem.Substring(0,ExportState.SelectedItem.IndexOf(StringTable.Get(156)));

                string tot = ExportState.SelectedItem.Substring(ExportState.SelectedItem.IndexOf(StringTable.Get(156))+1);
                string gg = f.Substring(f.LastIndexOf(StringTable.Get(159))+1);
                gg = gg.Substring(0,gg.LastIndexOf(StringTable.Get(222)));
                ExportState.CurrentFileName = gg + StringTable.Get(225);
                db = PersonalStorage.FromFile(f);
                FolderInfoCollection folderInfoCollection = db.RootFolder.GetSubFolders();
                
                if (ExportState.SeparatePstPerFile == true)
                {
                    name = gg;
                    outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                }
                else
                {
                    name = StringTable.Get(1129) + DateTime.Now.ToString(StringTable.Get(839));
                    outputPst = PersonalStorage.Create(path + name + StringTable.Get(225), FileFormatVersion.Unicode);
                    // The predefined folder calls that follow replace fs, so the file's subfolder
                    // is taken again after them for CopyFolderTree.
                    fs = outputPst.RootFolder.GetSubFolder(gg) ?? outputPst.RootFolder.AddSubFolder(gg);
                }
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1158), StandardIpmFolder.Appointments);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1169), StandardIpmFolder.Contacts);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1186), StandardIpmFolder.DeletedItems);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1203), StandardIpmFolder.Drafts);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1216), StandardIpmFolder.Inbox);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1231), StandardIpmFolder.Outbox);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1242), StandardIpmFolder.Notes);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1255), StandardIpmFolder.Journal);
                fs = outputPst.CreatePredefinedFolder(StringTable.Get(1274), StandardIpmFolder.SentItems);
                if (ExportState.SeparatePstPerFile == false) fs = outputPst.RootFolder.GetSubFolder(gg);
                down = gg;
                CopyFolderTree(db.RootFolder, folderInfoCollection, tot, fs, db, outputPst, path, name, down);
                db.Dispose();
            }
            db?.Dispose();
            outputPst?.Dispose();
            // SavedCount is set to the total even when the export was stopped early.
            ExportState.SavedCount = ExportState.TotalMessages;
            if (ExportState.StopRequested)
            {
                DialogResult result = MessageBox.Show(StringTable.Get(249), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else MessageBox.Show(StringTable.Get(288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Set only after the message box is closed, because MessageBox.Show blocks until the
            // user dismisses it.
            ExportState.ExportFinished = true;
            if (Directory.Exists(newe))
            {
                // Starts the program named by string 357 on the output directory, but only if that
                // directory exists.
                System.Diagnostics.Process.Start(StringTable.Get(357), newe);
            }
        }

        /// <summary>
        /// Exports the selected sources into one directory per source file, under a subfolder named
        /// after ExportFormatName.
        /// </summary>
        public static void ExportPstFilesToRtf()
        {
            string split;
            string newe = string.Empty;
            ExportState.ProcessedCount = 0;
            string get = ExportState.OutputRoot;
            string gets = StringTable.Get(162);

            if (!Directory.Exists(get + gets + DateTime.Now.ToString(StringTable.Get(181))))
            {/* If the Folder Doesn't Exist */
                DirectoryInfo di = Directory.CreateDirectory(ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString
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
            newe = path;
            // Only files directly inside the folder are deleted; subdirectories stay. OutputFolder
            // is changed in place, so each call appends to the value left by the previous call.
            if (Directory.Exists(OutputFolder + StringTable.Get(382)))
            {
                String[] files = Directory.GetFiles(OutputFolder + StringTable.Get(397));
                foreach (String file in files) File.Delete(file);
                OutputFolder = OutputFolder + StringTable.Get(397);
            }
            else
            {
                DirectoryInfo di = Directory.CreateDirectory(OutputFolder + StringTable.Get(382));
                OutputFolder = OutputFolder + StringTable.Get(397);
            }
            if (ExportState.FilterByDate == false)
            {
                PersonalStorage db = null;

                string f = null;

                foreach (string us in ExportState.SelectedDates)
                {
                    if (ExportState.StopRequested) break;
                    while (ExportState.PumpEvents)
                        Application.DoEvents();
                    if (!us.Contains(StringTable.Get(159)))
                    {
                        FolderInfoCollection folderInfoCollection = db.RootFolder.GetSubFolders();
                        // Folder names containing string 234 or string 414 are skipped.
                        if (!us.Contains(StringTable.Get(234))) if (!us.Contains(StringTable.Get(414))) ExportFoldersToRtf(db.RootFolder, folderInfoCollection, us, f, db, OutputFolder);
                    }
                    else
                    {

                        split = us.Substring(us.LastIndexOf(StringTable.Get(159)) + 1);
                        split = split.Substring(0, split.LastIndexOf(StringTable.Get(222)));
                        ExportState.CurrentFileName = split + StringTable.Get(225);
                        DirectoryInfo di = Directory.CreateDirectory(path + split);
                        // f is the target directory for the current source file, with a trailing
                        // separator. Following folder entries are written there.
                        f = path + split + StringTable.Get(159);
                        // Unlike SplitIntoPst, this open is not guarded, so an unreadable file
                        // ends the export with an exception.
                        db?.Dispose();
                        db = PersonalStorage.FromFile(us);
                    }
                }
                db?.Dispose();
            }
            else
            {
                string v = ExportState.SelectedItem.Substring(0, ExportState.SelectedItem.IndexOf(StringTable.Get(156)));
                string ger = ExportState.SelectedItem.Substring(ExportState.SelectedItem.IndexOf(StringTable.Get(156))+1);

                string get1 = v.Substring(v.LastIndexOf(StringTable.Get(159)) + 1);
                get1 = get1.Substring(0, get1.LastIndexOf(StringTable.Get(222)));
                ExportState.CurrentFileName = get1 + StringTable.Get(225);
                DirectoryInfo di = Directory.CreateDirectory(path + get1);
                // path gains the source file's directory and a trailing separator, so
                // ExportFoldersToRtf writes beneath it.
                path = path + get1 + StringTable.Get(159);
                PersonalStorage db = PersonalStorage.FromFile(v);
                FolderInfoCollection folderInfoCollection = db.RootFolder.GetSubFolders();
                if (!ger.Contains(StringTable.Get(234))) if (!ger.Contains(StringTable.Get(414))) ExportFoldersToRtf(db.RootFolder, folderInfoCollection, ger, path, db, OutputFolder);
                db.Dispose();
            }
            ExportState.SavedCount = ExportState.TotalMessages;
            if (ExportState.StopRequested) MessageBox.Show(StringTable.Get(249), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                DialogResult result = MessageBox.Show(StringTable.Get(288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            ExportState.ExportFinished = true;
            if (Directory.Exists(newe))
            {
                System.Diagnostics.Process.Start(StringTable.Get(357), newe);
            }
        }

    }

}
