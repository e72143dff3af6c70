/*
 * Writes the contacts of one chosen PST folder to a text file under an output root, one line per
 * contact. ExportContacts walks a folder collection looking for the subfolder whose normalized
 * full path equals the target path. When a subfolder's path is only contained in the target path,
 * it recurses into that subfolder's children. Once the folder is found, it creates the matching
 * directory, writes a header line and reads the folder's contents in pages of 100, turning each
 * message into a contact. Stop, pause, limit and filter settings and the progress counters are
 * shared through ExportState, which other code can change while the loop pumps UI events.
 */
namespace PstExport;

internal partial class PstFolderExporter
{
    public static void ExportContacts(
        Aspose.Email.Storage.Pst.FolderInfo parentFolder,
        Aspose.Email.Storage.Pst.FolderInfoCollection subFolders,
        string targetPath,
        string outputRoot,
        Aspose.Email.Storage.Pst.PersonalStorage pst
    )
    {
        Aspose.Email.Storage.Pst.FolderInfo folder;
        string cleanPath;
        string directoryPath;
        int totalCount;
        int offset;
        System.IO.StreamWriter writer;
        Aspose.Email.Storage.Pst.MessageInfoCollection messages;
        Aspose.Email.Storage.Pst.MessageInfo messageInfo;
        Aspose.Email.Mapi.MapiContact contact;
        bool include;

        foreach (var subFolder in subFolders)
        {
            // Checked before each subfolder, so a stop ends the search at every recursion level.
            if (ExportState.StopRequested) break;

            // Waits here, pumping window messages, for as long as PumpEvents stays set, so the
            // export pauses without freezing the UI.
            while (ExportState.PumpEvents)
                System.Windows.Forms.Application.DoEvents();

            // The subfolder's full path has one separator replaced by another so it can be
            // compared with targetPath, and only an exact match selects the folder to export.
            if (targetPath == "" + subFolder.RetrieveFullPath().Replace(StringTable.GetString(159), StringTable.GetString(156)))
            {
                folder = parentFolder.GetSubFolder(subFolder.DisplayName);

                cleanPath = targetPath;

                // If the substring removals leave nothing, continue skips this folder. Exceptions
                // while cleaning are ignored and the partly cleaned path is kept.
                if (ExportState.SanitizeFolderNames)
                {
                    try
                    {
                        cleanPath = cleanPath.Replace(StringTable.GetString(1795), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1812), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1827), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1858), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1887), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1912), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1935), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(1984), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(2031), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(2082), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(2131), "");
                        cleanPath = cleanPath.Replace(StringTable.GetString(2182), "");

                        if (cleanPath.Length == 0) continue;
                    }
                    catch
                    {
                    }
                }

                // Per-folder counters are reset here, while ProcessedCount keeps adding up across
                // folders.
                ExportState.TotalMessages = 0;
                ExportState.SavedCount = 0;
                ExportState.CurrentFolderName = folder.DisplayName;

                // Keeps everything before the last separator as the directory. The cleaned path
                // must contain that separator, or LastIndexOf returns -1 and Substring throws.
                directoryPath = cleanPath.Substring(0, cleanPath.LastIndexOf(StringTable.GetString(156)));
                System.IO.Directory.CreateDirectory(outputRoot + directoryPath);

                totalCount = folder.ContentCount;
                ExportState.TotalMessages = totalCount;

                // Reads the contents 100 at a time: with 250 items the reads start at 0, 100 and
                // 200, then offset reaches 300 and the loop ends.
                offset = 0;
                using (writer = System.IO.File.CreateText(outputRoot + directoryPath + StringTable.GetString(159) + BelviVel.StringExtention.clean(folder.DisplayName) + StringTable.GetString(2231)))
                {
                    writer.WriteLine(StringTable.GetString(2240));

                    // With LimitEnabled set, paging stops once 20 contacts have been saved from
                    // this folder.
                    while (!(ExportState.StopRequested || (ExportState.LimitEnabled && ExportState.SavedCount >= 20) || offset >= totalCount))
                    {
                        messages = folder.GetContents(offset, 100);
                        offset += 100;

                        foreach (var item in messages)
                        {
                            messageInfo = item;
                            try
                            {
                                if (!ExportState.StopRequested)
                                {
                                    while (ExportState.PumpEvents)
                                        System.Windows.Forms.Application.DoEvents();

                                    // Leaves this page, and the while condition then ends the
                                    // paging as well.
                                    if (ExportState.LimitEnabled && ExportState.SavedCount >= 20) break;

                                    // Items that are not contacts make the cast throw, and the
                                    // outer catch skips them.
                                    contact = (Aspose.Email.Mapi.MapiContact)pst.ExtractMessage(messageInfo).ToMapiMessageItem();

                                    include = false;
                                    // With the filter on, a contact is kept only if its display
                                    // name equals one of the SelectedDates entries.
                                    if (!ExportState.FilterByDate) include = true;
                                    else
                                    {
                                        foreach (var selected in ExportState.SelectedDates)
                                        {
                                            if (selected == contact.NameInfo.DisplayName) include = true;
                                        }
                                    }

                                    if (include)
                                    {
                                        try
                                        {
                                            // Null telephone or address parts become empty text in
                                            // the concatenation, so missing fields leave empty
                                            // columns instead of failing the line.
                                            writer.WriteLine(contact.NameInfo.DisplayName + StringTable.GetString(2331) + contact.Telephones?.MobileTelephoneNumber + StringTable.GetString(2331) + contact.Telephones?.HomeTelephoneNumber + StringTable.GetString(2336) + contact.ElectronicAddresses?.Email1?.EmailAddress + StringTable.GetString(2336) + StringTable.GetString(2336) + "");
                                            // SavedCount rises only after a successful write,
                                            // whereas ProcessedCount counts every included contact
                                            // even when the write throws.
                                            ExportState.SavedCount++;
                                        }
                                        catch
                                        {
                                        }
                                        ExportState.ProcessedCount++;
                                    }
                                }
                                else break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (targetPath.Contains(subFolder.RetrieveFullPath().Replace(StringTable.GetString(159), StringTable.GetString(156))))
                if (subFolder.HasSubFolders) ExportContacts(subFolder, subFolder.GetSubFolders(), targetPath, outputRoot, pst);
        }
    }

}
