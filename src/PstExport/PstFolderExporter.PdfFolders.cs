/*
 * Exports one selected PST folder to PDF. Each included message is saved as HTML in the work
 * folder outputFolder, its attachments are saved alongside, and the HTML is converted to PDF with
 * NReco's HtmlToPdfConverter. Folder search, paging by 100, pause, stop, the per-folder limit of
 * 20 and the date filters follow the same pattern as the other folder exports, with
 * IsWithinDateRange deciding the range test. With MergeOutput off, each PDF is written under
 * destinationRoot with a name built from FileNamePattern. With MergeOutput on, the PDFs collect in
 * outputFolder and are merged into one file per folder afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using NReco.PdfGenerator;
namespace PstExport
{
    partial class PstFolderExporter
    {
        /// <summary>
        /// targetPath is compared with each folder's full path after entry 159 is replaced by entry
        /// 156. destinationRoot and outputFolder are joined to names with no separator added.
        /// </summary>
        public static void ExportFoldersToPdf(FolderInfo parentFolder, FolderInfoCollection subFolders, string targetPath, string destinationRoot, PersonalStorage pst, string outputFolder)
        {
            string[] dateParts;
            foreach (FolderInfo folder in subFolders)
            {
                if (ExportState.StopRequested) break;
                while (ExportState.PumpEvents) Application.DoEvents();
                if (targetPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    // The whole export of the matched folder sits inside this try. Any exception
                    // not caught deeper skips the rest of the folder, including the cleanup of
                    // outputFolder, and moves on to the next sibling.
                    try
                    {
                        FolderInfo subFolder = parentFolder.GetSubFolder(folder.DisplayName);
                        string relativePath = targetPath;
                        // Each listed string table entry is removed from the path. If nothing is
                        // left, the folder is skipped before any counter is reset or any directory
                        // is created.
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
                                if (relativePath.Length == 0) continue;
                            }
                            catch
                            {
                            }
                        }
                        // SavedCount restarts here, so the limit of 20 applies per folder.
                        // TotalMessages is cleared until the folder's count is read below.
                        ExportState.TotalMessages = 0;
                        ExportState.SavedCount = 0;
                        ExportState.CurrentFolderName = subFolder.DisplayName;
                        Directory.CreateDirectory(destinationRoot + relativePath);
                        // Attachment files left by an earlier folder are deleted first. This is
                        // the same directory (entries 1285 and 1308) that separate attachments are
                        // saved to below, so only this folder's attachments are embedded later.
                        if (Directory.Exists(outputFolder + StringTable.Get(1285)))
                        {
                            foreach (string file in Directory.GetFiles(outputFolder + StringTable.Get(1308)))
                            {
                                try
                                {
                                    File.Delete(file);
                                }
                                catch
                                {
                                }
                            }
                        }
                        // ContentCount is read once and reused by the paging condition.
                        int contentCount = subFolder.ContentCount;
                        ExportState.TotalMessages = contentCount;
                        int offset = 0;
                        // Offsets step by 100 until they reach contentCount, for example 0, 100
                        // and 200 for 250 messages. The loop also ends on a stop or, with
                        // LimitEnabled, after 20 saved messages.
                        while (!ExportState.StopRequested && (!ExportState.LimitEnabled || ExportState.SavedCount < 20) && offset < contentCount)
                        {
                            MessageInfoCollection batch = subFolder.GetContents(offset, 100);
                            offset += 100;
                            foreach (MessageInfo messageInfo in batch)
                            {
                                try
                                {
                                    // Stop and limit are checked again for each message, so the
                                    // else break ends the page at once and the while condition
                                    // then ends the paging.
                                    if (!ExportState.StopRequested && (!ExportState.LimitEnabled || ExportState.SavedCount < 20))
                                    {
                                        while (ExportState.PumpEvents) Application.DoEvents();
                                        MapiMessage message = pst.ExtractMessage(messageInfo);
                                        bool include = false;
                                        if (!ExportState.FilterByDate) include = true;
                                        else
                                        {
                                            // Entries are compared with
                                            // ClientSubmitTime.ToString(), so each must match that
                                            // default text exactly, time included.
                                            foreach (string selectedDate in ExportState.SelectedDates)
                                                if (selectedDate == message.ClientSubmitTime.ToString()) include = true;
                                        }
                                        bool inRange = true;
                                        if (ExportState.UseDateRange)
                                        {
                                            inRange = IsWithinDateRange(message);
                                            if (!inRange) include = false;
                                        }
                                        if (include)
                                        {
                                            string deliveryText = message.DeliveryTime.ToString();
                                            DateTime deliveryTime = message.DeliveryTime;
                                            // The date text is cut before the first entry 2361 and
                                            // split into the parts the file name patterns use. If
                                            // entry 2361 is missing, Substring throws and the
                                            // message is skipped without being counted. Fewer than
                                            // three parts matter only in the pattern branches
                                            // inside the PDF step.
                                            string datePart = deliveryText.Substring(0, deliveryTime.ToString().IndexOf(StringTable.Get(2361)));
                                            if (datePart.Contains(StringTable.Get(2364)))
                                                dateParts = datePart.Split('-');
                                            else dateParts = datePart.Split('/', '.');
                                            string fileName = BelviVel.StringExtention.clean(message.Subject);
                                            string sender = BelviVel.StringExtention.clean(message.SenderName);
                                            // If an HTML file with the same subject already exists
                                            // in the work folder, numbers from 1 upward are tried
                                            // with entries 2342 and 2345 until a name is free.
                                            // Entry 2342, that number and entry 2358 are then
                                            // added to fileName.
                                            if (File.Exists(outputFolder + fileName + StringTable.Get(1775)))
                                            {
                                                int counter = 1;
                                                while (File.Exists(outputFolder + fileName + StringTable.Get(2342) + counter + StringTable.Get(2345)))
                                                {
                                                    counter++;
                                                }
                                                fileName = fileName + StringTable.Get(2342) + counter + StringTable.Get(2358);
                                            }
                                            try
                                            {
                                                message.Save(outputFolder + fileName + StringTable.Get(1775), Aspose.Email.SaveOptions.DefaultHtml);
                                            }
                                            catch
                                            {
                                                // If saving under the full name failed, the name is
                                                // cut before the first entry 2361 and the save is
                                                // tried again. A second failure, or a missing entry
                                                // 2361, skips the message through the outer catch.
                                                fileName = fileName.Substring(0, fileName.IndexOf(StringTable.Get(2361)));
                                                message.Save(outputFolder + fileName + StringTable.Get(1775), Aspose.Email.SaveOptions.DefaultHtml);
                                            }
                                            // The HTML is read back as text because GeneratePdf is
                                            // given markup, not a file path.
                                            string html = File.ReadAllText(outputFolder + fileName + StringTable.Get(1775));
                                            // Attachments are taken from the stored message, not
                                            // from the saved HTML.
                                            MapiAttachmentCollection attachments = pst.ExtractAttachments(messageInfo);
                                            if (attachments.Count != 0)
                                            {
                                                foreach (MapiAttachment attachment in attachments)
                                                {
                                                    // Only attachments whose long file name is set and
                                                    // does not contain entry 3037 are saved. Without
                                                    // SeparateAttachments they go to the destination's
                                                    // attachment directory (entries 1333 and 1358); with
                                                    // it they go to the work folder's attachment
                                                    // directory for later embedding. Entry 2339 is
                                                    // removed, and Path.GetFileName keeps only the last
                                                    // path segment.
                                                    if (!String.IsNullOrEmpty(attachment.LongFileName))
                                                        if (!attachment.LongFileName.Contains(StringTable.Get(3037)))
                                                            if (!ExportState.SeparateAttachments)
                                                            {
                                                                Directory.CreateDirectory(destinationRoot + relativePath + StringTable.Get(1333));
                                                                attachment.Save(destinationRoot + relativePath + StringTable.Get(1358) + Path.GetFileName(attachment.LongFileName.Replace(StringTable.Get(2339), "")));
                                                            }
                                                            else if (ExportState.SeparateAttachments)
                                                            {
                                                                Directory.CreateDirectory(outputFolder + StringTable.Get(1285));
                                                                attachment.Save(outputFolder + StringTable.Get(1308) + Path.GetFileName(attachment.LongFileName.Replace(StringTable.Get(2339), "")));
                                                            }
                                                }
                                            }
                                            try
                                            {
                                                // The PDF bytes are kept in memory and written only
                                                // after the target name is settled. Any failure in
                                                // this block is swallowed by its catch.
                                                HtmlToPdfConverter converter = new HtmlToPdfConverter();
                                                var pdf = converter.GeneratePdf(html);
                                                if (!ExportState.MergeOutput)
                                                {
                                                    // The empty statement for entry 2367 keeps the
                                                    // subject as the name. The other patterns combine
                                                    // date parts and sender exactly as in the MHTML
                                                    // export; for example, 2382 appends p0, p1 and p2
                                                    // joined by entry 2364.
                                                    if (ExportState.FileNamePattern == StringTable.Get(2367)) ;
                                                    else
                                                    if (ExportState.FileNamePattern == StringTable.Get(2382))
                                                    {
                                                        datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                                        fileName = fileName + datePart;
                                                    }
                                                    else
                                                    if (ExportState.FileNamePattern == StringTable.Get(2443))
                                                    {
                                                        datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                                        fileName = sender + fileName + datePart;
                                                    }
                                                    else
                                                    if (ExportState.FileNamePattern == StringTable.Get(2518))
                                                    {
                                                        datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                                        fileName = datePart + sender + fileName;
                                                    }
                                                    else
                                                    if (ExportState.FileNamePattern == StringTable.Get(2593))
                                                    {
                                                        datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                                        fileName = datePart + sender + fileName;
                                                    }
                                                    else
                                                    if (ExportState.FileNamePattern == StringTable.Get(2668))
                                                    {
                                                        datePart = dateParts[1] + StringTable.Get(2364) + dateParts[0] + StringTable.Get(2364) + dateParts[2];
                                                        fileName = datePart + sender + fileName;
                                                    }
                                                    else
                                                    if (ExportState.FileNamePattern == StringTable.Get(2743))
                                                    {
                                                        datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                                        fileName = datePart + fileName;
                                                    }
                                                    // The PDF goes into the destination directory (entry
                                                    // 159 as separator, entry 130 after the name) under
                                                    // the first free name. After a clash, fileName also
                                                    // takes the numbered form, and that form is what
                                                    // EmbedAttachmentsIntoPdf receives.
                                                    if (!File.Exists(destinationRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(130)))
                                                    {
                                                        File.WriteAllBytes(destinationRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(130), pdf);
                                                    }
                                                    else
                                                    {
                                                        int suffix = 1;
                                                        while (
                                                              File.Exists(destinationRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(2342) + suffix + StringTable.Get(3241)))
                                                        {
                                                            suffix++;
                                                        }
                                                        File.WriteAllBytes(destinationRoot + relativePath + StringTable.Get(159) + fileName + StringTable.Get(2342) + suffix + StringTable.Get(3241), pdf);
                                                        fileName = fileName + StringTable.Get(2342) + suffix + StringTable.Get(2358);
                                                    }
                                                    // The attachments embedded here come from the work
                                                    // folder's attachment directory, which was cleared
                                                    // when this folder started.
                                                    if (ExportState.SeparateAttachments)
                                                        EmbedAttachmentsIntoPdf(destinationRoot + relativePath + StringTable.Get(159) + fileName, outputFolder + StringTable.Get(1308));
                                                }
                                                else
                                                {
                                                    // In merge mode the PDF stays in the work folder
                                                    // under the subject-based name, numbered on a clash.
                                                    // No file name pattern is applied, because the
                                                    // merged file is named after the folder.
                                                    if (!File.Exists(outputFolder + fileName + StringTable.Get(130)))
                                                        File.WriteAllBytes(outputFolder + fileName + StringTable.Get(130), pdf);
                                                    else
                                                    {
                                                        int pdfSuffix = 1;
                                                        while (File.Exists(outputFolder + fileName + StringTable.Get(2342) + pdfSuffix + StringTable.Get(3241)))
                                                        {
                                                            pdfSuffix++;
                                                        }
                                                        File.WriteAllBytes(outputFolder + fileName + StringTable.Get(2342) + pdfSuffix + StringTable.Get(3241), pdf);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            ExportState.SavedCount++;
                                        }
                                        ExportState.ProcessedCount++;
                                    }
                                    else break;
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Merging runs only if the work folder holds files matching entry 440. The
                        // merged file goes into the parent of the destination path, taken up to
                        // the last entry 156, and is named after the folder's display name. With
                        // SeparateAttachments, the attachments in the work folder's attachment
                        // directory are then passed to ConvertFileToPdfWithAttachments.
                        if (ExportState.MergeOutput) if (System.IO.Directory.GetFiles(outputFolder, StringTable.Get(440)).Count<string>() > 0)
                            {
                                MergePdfFilesInFolder(outputFolder, subFolder.DisplayName, destinationRoot + relativePath.Substring(0, relativePath.LastIndexOf(StringTable.Get(156))));
                                if (ExportState.SeparateAttachments) ConvertFileToPdfWithAttachments(destinationRoot + relativePath.Substring(0, relativePath.LastIndexOf(StringTable.Get(156))), subFolder.DisplayName, outputFolder + StringTable.Get(1308));
                            }
                        // CreateIndex hands the destination and the work folder to
                        // ConvertFilesToPdf before the work folder is cleared.
                        if (ExportState.CreateIndex) ConvertFilesToPdf(destinationRoot, relativePath, outputFolder);
                        // Directory.GetFiles lists only the work folder's own files, so the
                        // attachment subdirectory survives until the next matched folder clears it
                        // at its start.
                        foreach (string tempFile in Directory.GetFiles(outputFolder))
                        {
                            try
                            {
                                File.Delete(tempFile);
                            }
                            catch
                            {
                            }
                        }
                        // As in the other exports, the subfolders of the exported folder are not
                        // visited.
                        continue;
                    }
                    catch
                    {
                        continue;
                    }
                }
                else
                if (targetPath.Contains(folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))))
                    if (folder.HasSubFolders) ExportFoldersToPdf(folder, folder.GetSubFolders(), targetPath, destinationRoot, pst, outputFolder);
            }
        }
        /// <summary>
        /// Returns true when the message's delivery day lies between the ExportState start and end
        /// days, both ends included. Times of day are dropped, so a message delivered late on the
        /// end day still passes, while a start day after the end day lets no message through.
        /// </summary>
        private static bool IsWithinDateRange(MapiMessage message)
        {
            DateTime deliveryDate;
            deliveryDate = new DateTime();
            deliveryDate = message.DeliveryTime.Date;
            // checkedCount is raised before anything in the try can throw, so if a later step
            // throws, matchedCount stays 0 and the result is false.
            int checkedCount = 0;
            int matchedCount = 0;
            try
            {
                try
                {
                    checkedCount++;
                    DateTime start = ExportState.StartDate.Date;
                    DateTime end = ExportState.EndDate.Date;
                    DateTime startDay = new DateTime(start.Year, start.Month, start.Day);
                    DateTime messageDay = new DateTime(deliveryDate.Year, deliveryDate.Month, deliveryDate.Day);
                    int comparison = DateTime.Compare(messageDay, startDay);
                    if (comparison >= 0)
                    {
                        DateTime endDay = new DateTime(end.Year, end.Month, end.Day);
                        comparison = DateTime.Compare(messageDay, endDay);
                        if (comparison <= 0) matchedCount++;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
            if (checkedCount == 0) return true;
            if (matchedCount > 0 && checkedCount == matchedCount) return true;
            return false;
        }
    }
}
