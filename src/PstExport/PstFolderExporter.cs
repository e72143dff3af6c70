/*
 * Exports Outlook PST archives chosen in the UI into a timestamped output folder, and
 * post-processes the results. Both export methods read the shared ExportState, walk a selection
 * list in which a path entry opens an archive and later entries pick folders in it, and hand each
 * folder to a per-folder exporter. They then show a stop-or-done message and open the output
 * folder. EmbedAttachmentsIntoPdf rebuilds a finished PDF through a scratch copy in OutputFolder
 * so that loose files ride inside it. CreateTarGzArchive packs a single file into a
 * gzip-compressed tar.
 */
using Aspose.Email.Storage.Pst;
using NReco.PdfGenerator;
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using Aspose.Email;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Mapi;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Scratch folder shared by every method here: it holds target.pdf during embedding, and
        /// the Word export moves it into an Email subfolder, so later calls in the same process
        /// start from there.
        /// </summary>
        public static string OutputFolder = Path.GetTempPath();
        public static int NextPartNumber = 1;
        public static ExchangeFolderInfo ExchangeFolder;
        /// <summary>
        /// pdfBasePath is given without its ".pdf" extension; the file at pdfBasePath + ".pdf" is
        /// overwritten with the rebuilt document, and every file in attachmentDirectory is deleted
        /// once embedding succeeds.
        /// </summary>
        public static void EmbedAttachmentsIntoPdf(string pdfBasePath, string attachmentDirectory)
        {
            iTextSharp.text.pdf.PdfReader reader = null;
            try
            {
                // target.pdf must not already exist, because File.Copy here does not overwrite.
                // On any exception the copy is released and removed and the exception passed on,
                // so the PDF and the input files stay as they were.
                System.IO.File.Copy(pdfBasePath + ".pdf", OutputFolder + "\\target.pdf");
                // Reading the copy rather than the original lets the original path be overwritten
                // later while the reader is still open.
                reader = new iTextSharp.text.pdf.PdfReader(OutputFolder + "\\target.pdf");
                iTextSharp.text.Document document = new iTextSharp.text.Document();
                MemoryStream stream = new MemoryStream();
                // The new document is built entirely in memory and only written to disk after
                // Close, so a failure part-way leaves the original PDF untouched.
                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
                document.Open();
                document.AddDocListener(writer);
                string[] attachments = Directory.GetFiles(attachmentDirectory);
                foreach (string attachment in attachments)
                {
                    // Every file in attachmentDirectory is embedded, and its full path is used as the
                    // display name. Attachments are added before any page is written.
                    writer.AddFileAttachment(iTextSharp.text.pdf.PdfFileSpecification.FileEmbedded(writer, attachment, attachment, null));

                }
                // Pages are numbered from 1 in the reader, so the loop runs 1 through
                // NumberOfPages inclusive.
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    // The size is set before NewPage because the size only takes effect on the
                    // next page started.
                    document.SetPageSize(reader.GetPageSizeWithRotation(page));
                    document.NewPage();


                    iTextSharp.text.pdf.PdfContentByte content;

                    iTextSharp.text.pdf.PdfImportedPage importedPage;


                    content = writer.DirectContent;
                    importedPage = writer.GetImportedPage(reader, page);

                    int rotation = reader.GetPageRotation(page);
                    {
                        // The matrix (0,-1,1,0,0,h) maps a point (x,y) to (y, h−x). For a 612×792
                        // page rotated 90, the rotated size is 792×612, so h is 612: the corner
                        // (0,792) lands at (792,612) and (612,0) at (0,0), which keeps the page
                        // upright inside the 792×612 page. Other rotations are copied unchanged.
                        if (rotation == 90 || rotation == 270)
                            content.AddTemplate(importedPage, 0, -1f, 1f, 0, 0, reader.GetPageSizeWithRotation(page).Height);

                        else
                            content.AddTemplate(importedPage, 1f, 0, 0, 1f, 0, 0);

                    }
                }
                // Close finishes the PDF in the stream; reading the stream's bytes before this
                // would give an incomplete file.
                document.Close();
                System.IO.File.WriteAllBytes(pdfBasePath + ".pdf", stream.ToArray());
                reader.Close();
                stream.Close();

                // Both names come from the first dot anywhere in the path. For
                // "C:\out\a.pst\Inbox\msg", baseName is "C:\out\a" and folderName is first
                // "pst\Inbox\msg", then "pst\Inbox" after the cut at the last backslash.
                string baseName = (pdfBasePath.Substring(0, pdfBasePath.IndexOf(".")));

                string folderName = (pdfBasePath.Substring((pdfBasePath.IndexOf(".")) + 1));
                folderName = folderName.Substring(0, folderName.LastIndexOf("\\"));
                // The follow-up conversion only runs when the index option is on; it runs before
                // the cleanup below, so the attachment files still exist while it runs.
                if (ExportState.CreateIndex)
                {

                    ConvertFilesToPdf(baseName, folderName, OutputFolder);
                }
                System.IO.File.Delete(OutputFolder + "\\target.pdf");
                foreach (string attachment in attachments)
                {
                    System.IO.File.Delete(attachment);

                }


            }
            catch (Exception)
            {
                if (reader != null)
                {
                    reader.Close();
                    System.IO.File.Delete(OutputFolder + "\\target.pdf");
                }
                throw;
            }
        }
        /// <summary>
        /// The stream chain is file, then gzip, then tar; the nested usings dispose the tar first,
        /// so its end blocks reach gzip before the gzip trailer and the file are closed.
        /// </summary>
        public static void CreateTarGzArchive(String outputFilePath, String inputFilePath)
        {
            using (var outputStream = System.IO.File.Create(outputFilePath))
            {
                using (var gzipStream = new GZipOutputStream(outputStream))
                {
                    // Create a TarArchive for writing to.
                    using (TarArchive archive = TarArchive.CreateOutputTarArchive(gzipStream))
                    {
                        // The entry name is set to the bare file name, so the archive holds one
                        // entry with no directory part; for a single file, the recursion flag on
                        // WriteEntry adds nothing more.
                        archive.RootPath = System.IO.Path.GetDirectoryName(inputFilePath);
                        var entry = TarEntry.CreateEntryFromFile(inputFilePath);
                        // path within the tar
                        entry.Name = System.IO.Path.GetFileName(inputFilePath);
                        archive.WriteEntry(entry, true);
                    }
                }
            }
        }
        /// <summary>
        /// The export writes into
        /// OutputRoot\pst_to_pdf&lt;yyyyMMddHHmmss&gt;\&lt;ExportFormatName&gt;\, one subfolder per
        /// archive.
        /// </summary>
        public static void ExportPstContactList()
        {
            {
                String outputDir = null;
                ExportState.ProcessedCount = 0;
                string basePath = ExportState.OutputRoot;
                string rootName = "\\pst_to_pdf";
                if (!Directory.Exists(basePath + rootName + DateTime.Now.ToString("yyyyMMddHHmmss")))
                {
                    string[] createParts = { ExportState.OutputRoot, "\\pst_to_pdf", DateTime.Now.ToString("yyyyMMddHHmmss"), "\\", ExportState.ExportFormatName, "\\" };
                    Directory.CreateDirectory(String.Concat(createParts));
                }
                string[] outputParts = { ExportState.OutputRoot, "\\pst_to_pdf", DateTime.Now.ToString("yyyyMMddHHmmss"), "\\", ExportState.ExportFormatName, "\\" };
                outputDir = String.Concat(outputParts);
                string outputPath = outputDir;
                PersonalStorage pstFile = null;
                if (ExportState.FilterByDate == false)
                {
                    // In this list an entry containing a backslash is an archive path, and an
                    // entry without one is a folder selection inside the most recent archive. An
                    // archive path must come before any folder entry, because pstFile is used
                    // without a null check.
                    foreach (String item in ExportState.SelectedDates)
                    {
                        if (ExportState.StopRequested)
                            break;

                        // While PumpEvents is set, the loop keeps the UI message queue running and
                        // waits here until a handler clears the flag. StopRequested is checked
                        // before each entry, so a stop takes effect between entries.
                        while (ExportState.PumpEvents)
                            Application.DoEvents();
                        if (item.Contains(@"\"))
                        {
                            // For "D:\mail\archive.pst" this gives "archive". A file name without
                            // ".pst" makes LastIndexOf return -1, and Substring then throws.
                            string pstName = item.Substring(item.LastIndexOf(@"\") + 1);
                            pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
                            ExportState.PdfFileName = pstName + ".pdf";
                            Directory.CreateDirectory(outputPath + pstName);
                            // Each archive's folder is created in the session folder, beside
                            // the previous one.
                            outputDir = outputPath + pstName + @"\";
                            // The previous archive is disposed before the next one opens, so at
                            // most one is held open at a time.
                            pstFile?.Dispose();
                            pstFile = PersonalStorage.FromFile(item);
                        }
                        else
                        {
                            // Only folder entries containing ".pdf" are exported here; any other
                            // entry without a backslash is skipped.
                            if (item.Contains(".pdf"))

                            {
                                FolderInfoCollection subFolders = pstFile.RootFolder.GetSubFolders();
                                ExportContacts(pstFile.RootFolder, subFolders, item, outputDir, pstFile);
                            }

                        }
                    }

                }
                else
                {
                    // SelectedPath is split at its first dot: the part before it is opened as the
                    // archive, and the rest is the folder selection passed on.
                    string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf("."));
                    string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(".") + 1);
                    string pstName = pstPath.Substring(pstPath.LastIndexOf(@"\") + 1);
                    pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
                    ExportState.PdfFileName = pstName + ".pdf";
                    Directory.CreateDirectory(outputDir + pstName);
                    outputDir = outputDir + pstName + @"\";
                    pstFile = PersonalStorage.FromFile(pstPath);
                    FolderInfoCollection subFolders = pstFile.RootFolder.GetSubFolders();
                    if (folderPath.Contains(".pdf"))
                        ExportContacts(pstFile.RootFolder, subFolders, folderPath, outputDir, pstFile);
                }
                pstFile?.Dispose();

                // The saved count is set to the total even after a stop, so it does not count the
                // messages actually written.
                ExportState.SavedCount = ExportState.TotalMessages;
                if (ExportState.StopRequested == true)
                {

                    MessageBox.Show(StringTable.Get(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(StringTable.Get(288), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                ExportState.ExportCompleted = true;
                // The folder is opened with the program named by a string-table entry and the
                // session folder as its argument.
                if (Directory.Exists(outputPath))
                    Process.Start(StringTable.Get(357), outputPath);

            }
        }
        /// <summary>
        /// Follows the same selection and reporting flow as the contact export, but it first
        /// prepares an Email scratch folder and passes that folder to the per-folder exporter.
        /// </summary>
        public static void ExportPstFilesToWordDocuments()
        {
            {
                String outputDir = null;
                ExportState.ProcessedCount = 0;
                string basePath = ExportState.OutputRoot;
                string rootName = "\\pst_to_pdf";
                // The Exists check leaves out ExportFormatName. CreateDirectory below is harmless
                // either way.
                if (!Directory.Exists(basePath + rootName + DateTime.Now.ToString("yyyyMMddHHmmss")))
                {
                    string[] createParts = { ExportState.OutputRoot, "\\pst_to_pdf", DateTime.Now.ToString("yyyyMMddHHmmss"), "\\", ExportState.ExportFormatName, "\\" };
                    Directory.CreateDirectory(String.Concat(createParts));
                }
                string[] outputParts = { ExportState.OutputRoot, "\\pst_to_pdf", DateTime.Now.ToString("yyyyMMddHHmmss"), "\\", ExportState.ExportFormatName, "\\" };
                outputDir = String.Concat(outputParts);
                string outputPath = outputDir;
                // Only files are deleted, not subfolders. The static folder path is then extended
                // in both branches, so the scratch folder ends up at OutputFolder\Email.
                if (Directory.Exists(OutputFolder + "\\Email"))
                {
                    string[] oldFiles = Directory.GetFiles(OutputFolder + "\\Email");
                    foreach (string oldFile in oldFiles)
                        File.Delete(oldFile);

                    OutputFolder = OutputFolder + "\\Email";
                }
                else
                {
                    Directory.CreateDirectory(OutputFolder + "\\Email");
                    OutputFolder = OutputFolder + "\\Email";
                }
                if (ExportState.FilterByDate == false)
                {
                    PersonalStorage storage = null;
                    string pstOutputDir = null;
                    foreach (String item in ExportState.SelectedDates)
                    {
                        if (ExportState.StopRequested)
                            break;

                        while (ExportState.PumpEvents)
                            Application.DoEvents();
                        // The branches are in the reverse order of the contact export: a folder
                        // entry is handled first and uses the archive opened by an earlier path
                        // entry.
                        if (!item.Contains(@"\"))
                        {
                            FolderInfoCollection subFolders = storage.RootFolder.GetSubFolders();

                            // Folder entries naming a .pdf or a .pst are skipped here; any other
                            // entry is exported to Word documents.
                            if (!item.Contains(".pdf"))
                            {
                                if (!item.Contains(".pst"))
                                {
                                    ExportFoldersToWordDocuments(storage.RootFolder, subFolders, item, pstOutputDir, storage, OutputFolder);
                                }
                            }

                        }
                        else
                        {
                            string pstName = item.Substring(item.LastIndexOf(@"\") + 1);
                            pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
                            ExportState.PdfFileName = pstName + ".pdf";
                            Directory.CreateDirectory(outputDir + pstName);
                            // Unlike the contact export, outputDir keeps pointing at the session
                            // folder, so each archive gets its own subfolder there through
                            // pstOutputDir.
                            pstOutputDir = outputDir + pstName + @"\";
                            storage?.Dispose();
                            storage = PersonalStorage.FromFile(item);
                        }

                    }
                    // Each earlier archive was disposed when the next one opened.
                    storage?.Dispose();
                }
                else
                {
                    string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf("."));
                    string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(".") + 1);
                    string pstName = pstPath.Substring(pstPath.LastIndexOf(@"\") + 1);
                    pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
                    ExportState.PdfFileName = pstName + ".pdf";
                    Directory.CreateDirectory(outputDir + pstName);
                    outputDir = outputDir + pstName + @"\";
                    // This single archive is disposed after the export below; if the export
                    // throws, the dispose call is not reached.
                    PersonalStorage storage = PersonalStorage.FromFile(pstPath);
                    FolderInfoCollection subFolders = storage.RootFolder.GetSubFolders();
                    if (!folderPath.Contains(".pdf"))
                    {
                        if (!folderPath.Contains(".pst"))
                        {
                            ExportFoldersToWordDocuments(storage.RootFolder, subFolders, folderPath, outputDir, storage, OutputFolder);
                        }
                    }

                    storage.Dispose();
                }
                // Completion handling matches the contact export: a message chosen by whether a
                // stop was requested, the completion flag, then the session folder is opened if it
                // exists.
                ExportState.SavedCount = ExportState.TotalMessages;
                if (ExportState.StopRequested == true)
                {

                    MessageBox.Show(StringTable.Get(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(288), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                ExportState.ExportCompleted = true;
                if (Directory.Exists(outputPath))
                {
                    Process.Start(StringTable.Get(357), outputPath);
                }
            }

        }
    }

}
