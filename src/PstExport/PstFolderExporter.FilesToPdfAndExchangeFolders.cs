/*
 * Converts the files in one source folder to PDF and uploads the messages of one PST folder to an
 * Exchange mailbox. ConvertFilesToPdf picks each file's converter by its extension: Word, Excel or
 * PowerPoint through COM automation, HTML through NReco's HtmlToPdfConverter, and files already in
 * the output extension are copied or moved. ExportFoldersToExchange walks the PST folder tree,
 * recursing only along folders whose path lies on folderPath. It extracts the matching folder's
 * items in pages and sends each one to ExportState.ExchangeClient as a contact, appointment, task
 * or message. Both methods read their options from ExportState, and the export loop writes its
 * progress counters back to it.
 */
namespace PstExport
{
    using Aspose.Email.Clients.Exchange;
    using Aspose.Email.Mapi;
    using Aspose.Email.Storage.Pst;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Interop.Word;
    using NReco.PdfGenerator;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;

    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Scans one source folder and writes a PDF for each recognized file into the destination
        /// folder under rootPath + folderPath. A file that fails to convert is skipped silently,
        /// and unrecognized extensions are ignored.
        /// </summary>
        public static void ConvertFilesToPdf(string rootPath, string folderPath, string outputFolder)
        {
            string[] files = null;
            // The source folder depends on the mode: it is under outputFolder when
            // SeparateAttachments is set, otherwise under rootPath + folderPath. If the chosen
            // folder does not exist, files stays null and nothing is done.
            if (ExportState.SeparateAttachments)
            {
                if (Directory.Exists(outputFolder + StringTable.Get(0x505)))
                {
                    files = Directory.GetFiles(outputFolder + StringTable.Get(0x51c));
                }
            }
            else if (Directory.Exists((rootPath + folderPath) + StringTable.Get(0x535)))
            {
                files = Directory.GetFiles((rootPath + folderPath) + StringTable.Get(0x54e));
            }
            if (files != null)
            {
                foreach (string file in files)
                {
                    // The extension keeps its leading separator. A name without one has an empty
                    // extension and is left as it is.
                    string extension = file.LastIndexOf(StringTable.Get(0xde)) < 0 ? "" : file.Substring(file.LastIndexOf(StringTable.Get(0xde)));
                    // The destination folder is created for every file, before the extension is
                    // tested; CreateDirectory does nothing if the folder already exists.
                    Directory.CreateDirectory(rootPath + folderPath + StringTable.Get(0x569));
                    // Word, Excel and PowerPoint are matched by substring, so any extension
                    // containing the table string is taken; HTML and the output extension below
                    // need an exact match. The branches are tested in order and the first match
                    // wins.
                    if (extension.Contains(StringTable.Get(0x588)))
                    {
                        try
                        {
                            // Word is started late-bound from a CLSID, so a new instance is
                            // created for each file and quit at the end of this branch.
                            Microsoft.Office.Interop.Word.Application wordApp = (Microsoft.Office.Interop.Word.Application) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(StringTable.Get(0x591))));
                            // Missing.Value fills the optional by-reference COM parameters of Open
                            // and SaveAs that are left at their defaults.
                            object Missing = global::System.Reflection.Missing.Value;
                            FileInfo fileInfo = new FileInfo(file);
                            wordApp.Visible = false;
                            wordApp.ScreenUpdating = false;
                            object FileName = fileInfo.FullName;
                            Document document = wordApp.Documents.Open(ref FileName, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
                            document.Activate();
                            object pdfPath = null;
                            // The output path swaps the extension for the output one, then swaps
                            // the source-folder segment for the destination segment. The segment
                            // pair differs by mode and matches the one used in the other branches
                            // and in the copy/move branch.
                            pdfPath = !ExportState.SeparateAttachments ? fileInfo.FullName.Replace(extension, StringTable.Get(0x82)).Replace(StringTable.Get(0x505), StringTable.Get(0x5e5)) : fileInfo.FullName.Replace(extension, StringTable.Get(0x82)).Replace(outputFolder + StringTable.Get(0x505), (rootPath + folderPath) + StringTable.Get(0x569));
                            object Format = WdSaveFormat.wdFormatPDF;
                            ((_Document) document).SaveAs(ref pdfPath, ref Format, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
                            // Closing without saving keeps the source document unchanged after the
                            // PDF save.
                            object SaveChanges = WdSaveOptions.wdDoNotSaveChanges;
                            ((_Document) document).Close(ref SaveChanges, ref Missing, ref Missing);
                            document = null;
                            ((Microsoft.Office.Interop.Word._Application) wordApp).Quit(ref Missing, ref Missing, ref Missing);
                            wordApp = null;
                        }
                        catch
                        {
                        }
                    }
                    else if (extension.Contains(StringTable.Get(0x602)))
                    {
                        try
                        {
                            string filePath = file;
                            string outFile = null;
                            outFile = !ExportState.SeparateAttachments ? file.Replace(extension, StringTable.Get(0x82)).Replace(StringTable.Get(0x505), StringTable.Get(0x5e5)) : file.Replace(extension, StringTable.Get(0x82)).Replace(outputFolder + StringTable.Get(0x505), (rootPath + folderPath) + StringTable.Get(0x569));
                            Microsoft.Office.Interop.Excel.Application objExcel = (Microsoft.Office.Interop.Excel.Application) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(StringTable.Get(0x60b))));
                            objExcel.DisplayAlerts = false;
                            Workbook wbCurrent = null;
                            // The third argument opens the workbook read-only. The export that
                            // follows writes a standard-quality PDF with document properties
                            // included and print areas honoured.
                            wbCurrent = objExcel.Workbooks.Open(filePath, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            ((_Workbook) wbCurrent).ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, outFile, XlFixedFormatQuality.xlQualityStandard, true, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            // The workbook is closed and Excel quit only when the open and export
                            // succeed; an exception jumps straight to the empty catch.
                            if (wbCurrent != null)
                            {
                                ((_Workbook) wbCurrent).Close(Type.Missing, Type.Missing, Type.Missing);
                            }
                            if (objExcel != null)
                            {
                                objExcel.Quit();
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (extension.Contains(StringTable.Get(0x654)))
                    {
                        try
                        {
                            string fileName = file;
                            string pdfPath = null;
                            pdfPath = !ExportState.SeparateAttachments ? file.Replace(extension, StringTable.Get(0x82)).Replace(StringTable.Get(0x505), StringTable.Get(0x5e5)) : file.Replace(extension, StringTable.Get(0x82)).Replace(outputFolder + StringTable.Get(0x505), (rootPath + folderPath) + StringTable.Get(0x569));
                            // PowerPoint alerts and the document information panel are switched
                            // off so that no dialog blocks the unattended conversion.
                            Microsoft.Office.Interop.PowerPoint.Application powerPointApp = (Microsoft.Office.Interop.PowerPoint.Application) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(StringTable.Get(0x65d))));
                            powerPointApp.DisplayDocumentInformationPanel = false;
                            powerPointApp.DisplayAlerts = PpAlertLevel.ppAlertsNone;
                            Presentation presentation = (Presentation) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(StringTable.Get(0x6a6))));
                            PpSaveAsFileType type = PpSaveAsFileType.ppSaveAsPDF;
                            try
                            {
                                // The presentation opens read-only, untitled set to false and with
                                // no window. SaveAs with the PDF type embeds TrueType fonts.
                                presentation = powerPointApp.Presentations.Open(fileName, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTriState.msoFalse);
                                presentation.SaveAs(pdfPath, type, MsoTriState.msoTrue);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                // The finally block closes the presentation and quits PowerPoint
                                // even when the open or the save throws.
                                if (presentation != null)
                                {
                                    presentation.Close();
                                    presentation = null;
                                }
                                if (powerPointApp != null)
                                {
                                    powerPointApp.Quit();
                                    powerPointApp = null;
                                }
                                // Two collect-and-finalize passes let the runtime release the COM
                                // wrappers so the PowerPoint process can exit. The second pass
                                // collects objects that the first pass's finalizers freed.
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if ((extension == StringTable.Get(0x6ef)) || (extension == StringTable.Get(0x6fa)))
                    {
                        // HTML needs no Office instance: the file text is rendered by NReco and
                        // the PDF bytes are written straight to the output path.
                        string htmlFile = file;
                        string outFile = null;
                        outFile = !ExportState.SeparateAttachments ? file.Replace(extension, StringTable.Get(0x82)).Replace(StringTable.Get(0x505), StringTable.Get(0x5e5)) : file.Replace(extension, StringTable.Get(0x82)).Replace(outputFolder + StringTable.Get(0x505), (rootPath + folderPath) + StringTable.Get(0x569));
                        // A read or conversion error skips this file, as in the other branches.
                        try
                        {
                            string html = File.ReadAllText(htmlFile);
                            File.WriteAllBytes(outFile, new HtmlToPdfConverter().GeneratePdf(html));
                        }
                        catch
                        {
                        }
                    }
                    else if (extension == StringTable.Get(0x82))
                    {
                        if (!ExportState.SeparateAttachments)
                        {
                            // In this mode the source is copied and kept; in the other it is moved
                            // out of the attachment folder. An existing target is overwritten.
                            File.Copy(file, file.Replace(StringTable.Get(0x505), StringTable.Get(0x5e5)), true);
                        }
                        else
                        {
                            // File.Move throws if the target already exists, and nothing here
                            // catches that exception.
                            File.Move(file, file.Replace(outputFolder + StringTable.Get(0x505), (rootPath + folderPath) + StringTable.Get(0x569)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches folders for the PST folder whose full path equals folderPath and uploads its
        /// items to Exchange. When a folder only lies on the way to that path, the method calls
        /// itself on that folder's subfolders.
        /// </summary>
        public static void ExportFoldersToExchange(FolderInfo parentFolder, FolderInfoCollection folders, string folderPath, ExchangeFolderInfo targetFolder, PersonalStorage pst, string outputFolder)
        {
            foreach (FolderInfo folder in folders)
            {
                // A stop request ends the scan of this level; a recursive caller then goes on with
                // its own remaining folders and checks the flag again.
                if (ExportState.StopRequested)
                {
                    break;
                }
                // While PumpEvents is set, the export waits here and keeps the Windows Forms
                // message loop running, so the UI stays responsive during a pause.
                while (ExportState.PumpEvents)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                // The PST path is normalized by replacing one separator string with another before
                // the exact comparison with folderPath.
                if (folderPath == folder.RetrieveFullPath().Replace(StringTable.Get(0x9f), StringTable.Get(0x9c)))
                {
                    // The folder to read is fetched again by display name from parentFolder, the
                    // parent passed down by the caller.
                    FolderInfo subFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    string targetPath = folderPath;
                    // Twelve table strings are removed from the target path. If nothing is left,
                    // the folder is skipped: the continue moves on to the next sibling and no
                    // items are exported.
                    if (ExportState.SanitizeFolderNames)
                    {
                        try
                        {
                            targetPath = targetPath.Replace(StringTable.Get(0x703), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x714), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x723), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x742), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x75f), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x778), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x78f), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x7c0), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x7ef), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x822), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x853), "");
                            targetPath = targetPath.Replace(StringTable.Get(0x886), "");
                            if (targetPath.Length == 0)
                            {
                                continue;
                            }
                        }
                        catch
                        {
                        }
                    }
                    int index = 0;
                    // The Exchange folder path is created only when the path lacks the string that
                    // also routes items to CreateContact below. Such folders upload their items
                    // without this step.
                    if (!targetPath.Contains(StringTable.Get(0xea)))
                    {
                        EnsureExchangeFolderPath(targetPath, targetFolder, index);
                    }
                    // The progress counters are reset for each matched folder, so the limit of 20
                    // saved items applies per folder.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = subFolder.DisplayName;
                    int contentCount = subFolder.ContentCount;
                    ExportState.TotalMessages = contentCount;
                    // Items are read in pages of 100 while no stop is requested, the limit is not
                    // reached and items remain. For example, 250 items are read at offsets 0, 100
                    // and 200.
                    for (int i = 0; !((ExportState.StopRequested || (ExportState.LimitEnabled && (ExportState.SavedCount >= 20))) || (i >= contentCount)); i += 100)
                    {
                        List<MessageInfo> contents = subFolder.GetContents(i, 100);
                        foreach (MessageInfo messageInfo in contents)
                        {
                            try
                            {
                                // These breaks only leave the current page; the for condition then
                                // sees the same flag or limit and ends the loop.
                                if (ExportState.StopRequested)
                                {
                                    break;
                                }
                                while (ExportState.PumpEvents)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                if (ExportState.LimitEnabled && (ExportState.SavedCount >= 20))
                                {
                                    break;
                                }
                                // A failure while extracting or filtering falls to the outer
                                // catch, so that item adds to neither SavedCount nor
                                // ProcessedCount.
                                MapiMessage message = pst.ExtractMessage(messageInfo);
                                bool include = false;
                                // With the date filter on, an item is kept only if
                                // ClientSubmitTime.ToString() equals one of SelectedDates exactly,
                                // including the time part and the current culture's format.
                                if (!ExportState.FilterByDate)
                                {
                                    include = true;
                                }
                                else
                                {
                                    foreach (string selectedDate in ExportState.SelectedDates)
                                    {
                                        if (selectedDate == message.ClientSubmitTime.ToString())
                                        {
                                            include = true;
                                        }
                                    }
                                }
                                bool inRange = true;
                                // The date range check runs after the date filter and can only
                                // exclude an item, never add one back.
                                if (ExportState.UseDateRange)
                                {
                                    inRange = IsWithinDateRange(message);
                                    if (!inRange)
                                    {
                                        include = false;
                                    }
                                }
                                if (include)
                                {
                                    try
                                    {
                                        // The item type comes from the folder's display name,
                                        // checked in order: contact, calendar, then a plain
                                        // message unless the name has the task string, in which
                                        // case the item becomes a task. The casts assume the item
                                        // really is of that type; otherwise the catch below skips
                                        // the upload.
                                        if (subFolder.DisplayName.Contains(StringTable.Get(0xea)))
                                        {
                                            MapiContact contactItem = (MapiContact) message.ToMapiMessageItem();
                                            ExportState.ExchangeClient.CreateContact(contactItem);
                                        }
                                        else if (subFolder.DisplayName.Contains(StringTable.Get(0x19e)))
                                        {
                                            MapiCalendar calendarItem = (MapiCalendar) message.ToMapiMessageItem();
                                            ExportState.ExchangeClient.CreateAppointment(calendarItem, ExchangeFolder.Uri);
                                        }
                                        else if (!subFolder.DisplayName.Contains(StringTable.Get(0x4fa)))
                                        {
                                            ExportState.ExchangeClient.AppendMessage(ExchangeFolder.Uri, message, true);
                                        }
                                        else
                                        {
                                            MapiTask task = (MapiTask) message.ToMapiMessageItem();
                                            ExportState.ExchangeClient.CreateTask(ExchangeFolder.Uri, task);
                                        }
                                        message.Dispose();
                                    }
                                    catch
                                    {
                                    }
                                    // SavedCount grows for every included item, whether or not the
                                    // upload above threw, and it is the count the limit of 20
                                    // checks.
                                    ExportState.SavedCount++;
                                }
                                // ProcessedCount counts every item that got past extraction and
                                // filtering, included or not.
                                ExportState.ProcessedCount++;
                            }
                            catch
                            {
                            }
                        }
                    }
                    // After the matched folder is exported, its subfolders are not visited; the
                    // loop goes on with the next sibling.
                    continue;
                }
                // The recursion descends only into folders whose normalized path is a substring of
                // folderPath and that have subfolders.
                if (folderPath.Contains(folder.RetrieveFullPath().Replace(StringTable.Get(0x9f), StringTable.Get(0x9c))) && folder.HasSubFolders)
                {
                    ExportFoldersToExchange(folder, folder.GetSubFolders(), folderPath, targetFolder, pst, outputFolder);
                }
            }
        }
    }
}
