/*
 * Exports contact folders from Outlook PST archives as vCard files, one directory per matching
 * folder. ExportPstContactsToVCard walks the chosen entries in order: a file entry opens that
 * archive through OpenChosenFile and sets the output directory, and each folder entry after it is
 * passed as a target path to ExportFoldersToVCard. ExportFoldersToVCard searches the folder tree
 * recursively for the target, then pages through its items and writes each contact that passes the
 * name filter. All progress, stop and limit flags live in the shared ExportState, and
 * Application.DoEvents keeps the UI responsive while PumpEvents is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using BelviVel;
namespace PstExport
{
    partial class PstFolderExporter
    {

        /// <summary>
        /// Searches subFolders for the folder whose underscore-joined path equals targetPath,
        /// descending only into folders whose path is contained in targetPath, and saves that
        /// folder's contacts under outputRoot plus the folder name.
        /// </summary>
        public static void ExportFoldersToVCard(FolderInfo parentFolder, FolderInfoCollection subFolders, String targetPath, String outputRoot, PersonalStorage pst)
        {
            foreach (FolderInfo folder in subFolders)
            {
                // Checked before each sibling folder, so a stop request ends the search at the
                // next folder as well as inside the paging loop.
                if (ExportState.StopRequested == true) break;
                while (ExportState.PumpEvents == true) Application.DoEvents();

                // The folder's full path with every backslash turned into an underscore must equal
                // targetPath exactly, e.g. "\Inbox\People" becomes "_Inbox_People"; otherwise a
                // partial match only recurses into subfolders.
                if (targetPath == "" + (folder.RetrieveFullPath().Replace(@"\", @"_")))
                {

                    // The source is looked up again by display name on parentFolder, so the
                    // exported contents are those of the parent's subfolder with that name.
                    FolderInfo sourceFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    string folderName = targetPath;
                    // With sanitizing on, the listed characters are removed from the name. The
                    // backslash removal has nothing left to strip, because targetPath already uses
                    // underscores.
                    if (ExportState.SanitizeFolderNames == true)
                    {
                        try
                        {
                            folderName = folderName.Replace("<", "");
                            folderName = folderName.Replace(">", "");
                            folderName = folderName.Replace(":", "");
                            folderName = folderName.Replace("\"", "");
                            folderName = folderName.Replace("/", "");
                            folderName = folderName.Replace("\\", "");
                            folderName = folderName.Replace("|", "");
                            folderName = folderName.Replace("?", "");
                            folderName = folderName.Replace("*", "");
                            folderName = folderName.Replace("#", "");
                            folderName = folderName.Replace("'", "");
                            // If nothing is left after stripping, continue skips this folder and
                            // moves on to the next sibling in subFolders.
                            if (folderName.Length == 0) continue;
                        }
                        catch { }
                    }
                    // OUTPUT FILE
                    ExportState.TotalMessages =    0;
                    // Counters are reset per exported folder, so TotalMessages and SavedCount
                    // describe only the current folder.
                    ExportState.SavedCount =  0; 
                    ExportState.CurrentFolderName = sourceFolder.DisplayName;
                    
                    // outputRoot is joined without a separator, so it must already end with one; an
                    // existing directory is reused.
                    Directory.CreateDirectory(outputRoot + folderName);
                    // Items are read in pages of 100. For ContentCount 250 the calls are
                    // GetContents(0,100), (100,100) and (200,100). After that start is 300, which
                    // is at least 250, so the loop stops.
                    int icount = sourceFolder.ContentCount;
                    ExportState.TotalMessages = icount;
                    int start = 0;

                    while (true)
                    {
                        // The loop ends on a stop request, when no items remain, or when
                        // LimitEnabled is set and 20 contacts have been saved.
                        if (ExportState.StopRequested == true || ExportState.LimitEnabled == true && ExportState.SavedCount >=20 || start >= icount) break;
                        MessageInfoCollection messages = sourceFolder.GetContents(start, 100);
                        start += 100;

                        foreach (MessageInfo message in messages)
                        {

                            try
                            {
                                if (ExportState.StopRequested == false)
                                {

                                    while (ExportState.PumpEvents == true) Application.DoEvents();
                                    // This break leaves only the current page. The check at the
                                    // top of the while loop then ends paging.
                                    if (ExportState.LimitEnabled == true && ExportState.SavedCount >= 20) break;
                                    // An item that is not a contact makes this cast throw. The
                                    // empty catch below then skips it without counting it as
                                    // processed.
                                    MapiContact mapiContact = (MapiContact)(pst.ExtractMessage(message).ToMapiMessageItem());

                                    bool include=false;
                                    // With FilterByDate off every contact is written. With it on,
                                    // a contact is written only if its display name equals some
                                    // entry in SelectedDates.
                                    if (!ExportState.FilterByDate) include = true;
                                    else
                                    {
                                        foreach (string selectedName in ExportState.SelectedDates)
                                        {
                                            if (selectedName==mapiContact.NameInfo.DisplayName) include=true;
                                        }
                                    }

                                    if (  include == true)
                                    {
                                        
                                              // The cleaned display name becomes the file name,
                                              // with the .contact extension added below.
                                              string    fileName = StringExtention.clean(mapiContact.NameInfo.DisplayName);
                                                    int copyNumber = 1;
                                                    try
                                                    {
                                                        

                                                        
                                                        // Existing files are never overwritten. If
                                                        // Ann.contact and Ann(1).contact exist, the loop
                                                        // tries 1, then 2, and saves Ann(2).contact.
                                                        if(!File.Exists(outputRoot + folderName + @"\" + fileName+".contact"))
                                                        {
                                                            mapiContact.Save(outputRoot + folderName + @"\" + fileName+".contact",ContactSaveFormat.VCard);
                                                        }
                                                        else
                                                        {
                                                            copyNumber = 1;
                                                            while(true)
                                                            {
                                                                if(!File.Exists(outputRoot + folderName + @"\" + fileName + @"(" + copyNumber.ToString() + ").contact"))
                                                                {
                                                                    break;
                                                                }
                                                                copyNumber++;
                                                                continue;
                                                            }        
                                                            mapiContact.Save(outputRoot + folderName + @"\" + fileName + @"(" + copyNumber.ToString() + ").contact", ContactSaveFormat.VCard);
                                                        }
                                                    }
                                                    catch { }


                                                    // Counts toward the limit of 20 checked above.
                                                    ExportState.SavedCount++;
                                                
                                              

                                                
                                            
                                    }
                                    // Counts every contact examined whether or not the name filter
                                    // included it.
                                    ExportState.ProcessedCount++;
                                }
                                else break;
                            }
                            catch
                            { }
                        }
                    }
                }
                else if (targetPath.Contains("" + (folder.RetrieveFullPath().Replace(@"\", @"_"))))
                    if (folder.HasSubFolders)
                        ExportFoldersToVCard( folder, folder.GetSubFolders(), targetPath, outputRoot, pst);
                
            }


        }

        /// <summary>
        /// The entries to export: the selection list, or, when one folder was chosen, its archive
        /// path and its folder path, split at the first StringTable.Get(156).
        /// </summary>
        static string[] ChosenEntries() =>
            ExportState.FilterByDate
                ? new[] { ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.Get(156))), ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.Get(156)) + 1) }
                : ExportState.SelectedDates.ToArray();

        /// <summary>
        /// Opens the archive that a file entry names in place of the previous one, and makes its
        /// directory under root, named after the file. Returns that directory with a trailing
        /// StringTable.Get(159).
        /// </summary>
        static string OpenChosenFile(string entry, string root, ref PersonalStorage storage)
        {
            // Takes the text after the last StringTable.Get(159) in the entry, then cuts it before
            // the last StringTable.Get(222), giving the directory name for this file.
            string name = entry.Substring(entry.LastIndexOf(StringTable.Get(159)) + 1);
            name = name.Substring(0, name.LastIndexOf(StringTable.Get(222)));
            ExportState.CurrentFileName = name + StringTable.Get(225);
            Directory.CreateDirectory(root + name);
            // The archive from an earlier file entry is disposed before it is replaced. Because
            // storage is passed by ref, the caller's variable is updated and later disposed at the
            // end of the export.
            storage?.Dispose();
            storage = PersonalStorage.FromFile(entry);
            return root + name + StringTable.Get(159);
        }

        /// <summary>
        /// Exports the selected contact folders as vCard files, into one directory per source file
        /// under a subfolder named after ExportFormatName, as ExportPstCalendars does
        /// for calendars.
        /// </summary>
        public static void ExportPstContactsToVCard()
        {
            // ProcessedCount spans the whole run, while SavedCount and TotalMessages are reset for
            // each folder.
            ExportState.ProcessedCount = 0;
            // The root combines OutputRoot, a fixed table string, the current time formatted with
            // StringTable.Get(181), and ExportFormatName, each followed by StringTable.Get(159).
            string rootPath = ExportState.OutputRoot + StringTable.Get(162) + DateTime.Now.ToString(StringTable.Get(181)) + StringTable.Get(159) + ExportState.ExportFormatName + StringTable.Get(159);
            Directory.CreateDirectory(rootPath);
            string outputPath = rootPath;
            PersonalStorage storage = null;
            foreach (string item in ChosenEntries())
            {
                if (ExportState.StopRequested) break;
                while (ExportState.PumpEvents) Application.DoEvents();
                // Entry order matters. storage stays null until a file entry has been handled, and
                // each folder entry uses whichever archive and output directory were opened last.
                if (item.Contains(StringTable.Get(159)))
                    outputPath = OpenChosenFile(item, rootPath, ref storage);
                else if (item.Contains(StringTable.Get(234)))
                    ExportFoldersToVCard(storage.RootFolder, storage.RootFolder.GetSubFolders(), item, outputPath, storage);
            }
            // Releases the last archive opened.
            storage?.Dispose();
            // Sets SavedCount to the last folder's TotalMessages, so the two counters match when
            // the export ends.
            ExportState.SavedCount = ExportState.TotalMessages;
            // The message depends on whether the run was stopped or finished.
            MessageBox.Show(StringTable.Get(ExportState.StopRequested ? 249 : 288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ExportState.ExportCompleted = true;
            // Runs the command from StringTable.Get(357) with the root directory as its argument,
            // if that directory still exists.
            if (Directory.Exists(rootPath)) System.Diagnostics.Process.Start(StringTable.Get(357), rootPath);
        }
    }
}
