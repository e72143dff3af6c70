/*
 * Exports messages from PST storage folders to RTF files, passing each message through a temporary
 * HTML file that a hidden Word instance converts. ExportFoldersToRtf walks a folder collection. It
 * exports the folder whose converted full path equals selectedPath and searches deeper in folders
 * whose path only occurs inside selectedPath, so the matched folder's own subfolders are not
 * exported. Stop, pause, limit, date filter and naming choices all come from the shared static
 * ExportState, which the loops read between messages and update with per-folder and running
 * counts. Each included message is saved as HTML in outputFolder, opened in Word, given a header
 * block and saved as RTF under exportRoot plus the folder path, and then the HTML file is deleted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using System.IO;
using BelviVel;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Aspose.Email.Mapi;
using NReco.PdfGenerator;

namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Removes each character that Path.GetInvalidFileNameChars reports for the platform and
        /// keeps the rest in their order. A null value returns null and an empty string returns
        /// empty. It is used on the sender name before that name becomes part of a file name.
        /// </summary>
        private static string StripInvalidFileNameChars(string value)
        {
            if (value == null)
            {
                return null;
            }
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string(value.Where(c => !invalid.Contains(c)).ToArray());
        }

        /// <summary>
        /// Walks subFolders of parentFolder depth-first. Each folder's full path is converted by
        /// replacing entry 159 with entry 156. A folder whose converted path equals selectedPath is
        /// exported. Any other folder whose converted path occurs inside selectedPath and that has
        /// subfolders is searched recursively, with itself as the new parent. Folders that match
        /// neither test are skipped.
        /// </summary>
        public static void ExportFoldersToRtf(FolderInfo parentFolder, FolderInfoCollection subFolders, string selectedPath, string exportRoot, PersonalStorage storage, string outputFolder)
        {
            foreach (FolderInfo folder in subFolders)
            {
                // A stop request ends the walk at this level. A recursive caller checks the same
                // flag at its next folder, so the whole tree unwinds. While PumpEvents stays true,
                // the next statement spins on DoEvents, which keeps the form responsive and holds
                // the export in place until the flag clears.
                if (ExportState.StopRequested)
                {
                    break;
                }

                while (ExportState.PumpEvents) System.Windows.Forms.Application.DoEvents();

                // Take a folder whose converted path is P. If selectedPath is P followed by more
                // text, the folder is not exported here, but it is searched when it has
                // subfolders. Only an exact match exports.
                if (selectedPath == ""
                    + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    // The folder is looked up again in parentFolder by display name, and this
                    // instance is the one read for the count and the contents below.
                    FolderInfo subFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    // These per-folder counters are reset here, so the progress total and the
                    // 20-message limit apply to each exported folder separately. ProcessedCount is
                    // not reset and keeps counting across folders.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = subFolder.DisplayName;
                    // folderPath is selectedPath with every occurrence of entry 2339 removed. It
                    // is appended straight after exportRoot with no separator added, so any
                    // separator must come from one of the two.
                    string folderPath = selectedPath.Replace(StringTable.Get(2339), "");
                    // Twelve entries are removed in turn. String.Replace throws on a null or empty
                    // old value. The empty catch then keeps the replacements already made and
                    // skips the rest.
                    if (ExportState.SanitizeFolderNames)
                    {
                        try
                        {
                            folderPath = folderPath.Replace(StringTable.Get(1795), "");
                            folderPath = folderPath.Replace(StringTable.Get(1812), "");
                            folderPath = folderPath.Replace(StringTable.Get(1827), "");
                            folderPath = folderPath.Replace(StringTable.Get(1858), "");
                            folderPath = folderPath.Replace(StringTable.Get(1887), "");
                            folderPath = folderPath.Replace(StringTable.Get(1912), "");
                            folderPath = folderPath.Replace(StringTable.Get(1935), "");
                            folderPath = folderPath.Replace(StringTable.Get(1984), "");
                            folderPath = folderPath.Replace(StringTable.Get(2031), "");
                            folderPath = folderPath.Replace(StringTable.Get(2082), "");
                            folderPath = folderPath.Replace(StringTable.Get(2131), "");
                            folderPath = folderPath.Replace(StringTable.Get(2182), "");
                        }
                        catch
                        {

                        }
                    }                   

                    // CreateDirectory makes any missing parents and does nothing if the folder
                    // already exists. The RTF files below are written into this folder.
                    Directory.CreateDirectory(exportRoot + folderPath);
                    // The count is read once, and pages are requested from index 0 in steps of 100
                    // until the index reaches the count. With 250 items the pages start at 0, 100
                    // and 200, then i is 300 and the loop ends. With 0 items no page is read.
                    int contactCount = subFolder.ContentCount;
                    ExportState.TotalMessages = contactCount;
                    int i = 0;
                    while (true)
                    {
                        if (ExportState.StopRequested)
                        {
                            break;
                        }
                        // && binds tighter than ||, so this reads as (LimitEnabled and SavedCount
                        // at least 20) or all pages read.
                        if (ExportState.LimitEnabled && ExportState.SavedCount >= 20 || i >= contactCount)
                        {
                            break;
                        }
                        MessageInfoCollection messages = subFolder.GetContents(i, 100);
                        i = i + 100;
                        foreach (MessageInfo messageInfo in messages)
                        {
                            // An exception for any message is swallowed here. That message is
                            // skipped without reaching ProcessedCount, and the loop moves to the
                            // next one.
                            try
                            {
                                if (!ExportState.StopRequested)
                                {
                                    while (ExportState.PumpEvents) System.Windows.Forms.Application.DoEvents();
                                    // The limit is checked again for each message, so with the
                                    // limit on no more than 20 messages are saved per folder. This
                                    // break leaves only the page; the paging loop's check then
                                    // ends the folder.
                                    if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
                                    {
                                        break;
                                    }
                                    Aspose.Email.Mapi.MapiMessage msg = storage.ExtractMessage(messageInfo);

                                    // Without a date filter, every message is included. With one,
                                    // a message is included only when its
                                    // ClientSubmitTime.ToString() text equals a SelectedDates
                                    // string exactly, so both sides must be formatted the same
                                    // way.
                                    bool include = false;
                                    if (!ExportState.FilterByDate) include = true;
                                    else
                                    {
                                        foreach (string selectedDate in ExportState.SelectedDates)
                                        {
                                            if (selectedDate == msg.ClientSubmitTime.ToString()) include = true;
                                        }
                                    }
                                    bool inRange = true;
                                    // The range test applies on top of the date list and can only
                                    // exclude: a message picked by the list but outside the range
                                    // is dropped.
                                    if (ExportState.UseDateRange)
                                    {
                                        inRange = IsWithinDateRange(msg);
                                        if (!inRange) include = false;
                                    }

                                    if (include)
                                    {

                                        // name starts as the cleaned subject. Any collision suffix
                                        // added below stays in name, so it also appears in the RTF
                                        // file name.
                                        string name = msg.Subject.clean();
                                        // When the plain HTML name is taken, copy numbers are
                                        // probed from 1 upward until a free one is found; if
                                        // numbers 1 and 2 exist, the number used is 3. The probe
                                        // puts entry 2345 after the number, while the new name
                                        // gets entry 2358 and then entry 1775 on save.
                                        if (File.Exists(outputFolder + name + StringTable.Get(1775)))
                                        {
                                            int htmlCopyNumber = 1;
                                            while (true)
                                            {
                                                if (File.Exists(outputFolder + name + StringTable.Get(2342) + htmlCopyNumber.ToString() + StringTable.Get(2345)))
                                                {
                                                    htmlCopyNumber++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            name = name + StringTable.Get(2342) + htmlCopyNumber.ToString() + StringTable.Get(2358);
                                        }
                                        // Aspose writes the message as HTML into outputFolder.
                                        // Word reads that file below, and it is deleted after the
                                        // Word step whether or not the RTF was written.
                                        msg.Save(outputFolder + name + StringTable.Get(1775), Aspose.Email.SaveOptions.DefaultHtml);
                                        FileInfo htmlFile = new FileInfo(outputFolder + name + StringTable.Get(1775));
                                        string deliveryText = msg.DeliveryTime.ToString();
                                        // datePart is the text of DeliveryTime.ToString() before the
                                        // first string table entry 2361. If that entry is absent,
                                        // IndexOf returns -1 and Substring throws. The outer catch
                                        // then skips the message without counting it, and its HTML
                                        // file stays in outputFolder.
                                        string datePart = deliveryText.Substring(0, msg.DeliveryTime.ToString().IndexOf(StringTable.Get(2361)));
                                        string[] dateParts;
                                        // The date text is split on '-' when it contains entry
                                        // 2364, otherwise on '/' or '.'. The pattern branches below index
                                        // dateParts[0..2]. Fewer than three parts throws, and the outer
                                        // catch skips the message.
                                        if(datePart.Contains(StringTable.Get(2364)))
                                        {
                                            dateParts = datePart.Split('-');
                                        }
                                        else
                                        {
                                            dateParts = datePart.Split('/', '.');
                                        }
                                        // A null SenderName stays null here. Concatenating null
                                        // into a string gives empty text, so senderName then adds
                                        // nothing to the file name.
                                        string senderName = StripInvalidFileNameChars(msg.SenderName);
                                        // Each pattern reorders the three date parts, joined by
                                        // entry 2364. With dateParts {"A","B","C"}, the reversed form
                                        // is "C"+sep+"B"+sep+"A". When the pattern matches entry
                                        // 2367 or none of the branches, name stays as the cleaned
                                        // subject.
                                        if (ExportState.FileNamePattern != StringTable.Get(2367))
                                        {
                                            if (ExportState.FileNamePattern == StringTable.Get(2382))
                                            {
                                                // The subject is followed by the date in its
                                                // original part order, with no sender.
                                                datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                                name += datePart;
                                            }
                                            else if (ExportState.FileNamePattern == StringTable.Get(2443))
                                            {
                                                // The sender comes first, then the subject, then the
                                                // date in reversed part order.
                                                datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                                name = senderName + name + datePart;
                                            }
                                            else if (ExportState.FileNamePattern == StringTable.Get(2518))
                                            {
                                                // The date in its original order comes first, then
                                                // the sender and the subject.
                                                datePart = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
                                                name = datePart + senderName + name;
                                            }
                                            else if (ExportState.FileNamePattern == StringTable.Get(2593))
                                            {
                                                // The reversed date comes first, then the sender and
                                                // the subject.
                                                datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                                name = datePart + senderName + name;
                                            }
                                            else if (ExportState.FileNamePattern == StringTable.Get(2668))
                                            {
                                                // The first two parts swap: {"A","B","C"} gives
                                                // "B"+sep+"A"+sep+"C", followed by the sender and
                                                // the subject.
                                                datePart = dateParts[1] + StringTable.Get(2364) + dateParts[0] + StringTable.Get(2364) + dateParts[2];
                                                name = datePart + senderName + name;
                                            }
                                            else if (ExportState.FileNamePattern == StringTable.Get(2743))
                                            {
                                                // The reversed date is placed before the subject,
                                                // and the sender is left out.
                                                datePart = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
                                                name = datePart + name;
                                            }
                                        }
                                        // The RTF path is exportRoot + folderPath + entry 159 +
                                        // name + entry 3326. If that path exists, copy numbers are
                                        // tried from 1 upward, with entry 2342 before the number
                                        // and entry 3335 after it, and the first free path is
                                        // used. An existing file is left in place by this choice.
                                        FileInfo rtfFile = null;
                                        if (!File.Exists(exportRoot + folderPath + StringTable.Get(159) + name + StringTable.Get(3326)))
                                        {
                                            rtfFile = new System.IO.FileInfo(exportRoot + folderPath + StringTable.Get(159) + name + StringTable.Get(3326));
                                        }
                                        else
                                        {
                                            int copyNumber = 1;
                                            while (true)
                                            {
                                                if (File.Exists(exportRoot + folderPath + StringTable.Get(159) + name + StringTable.Get(2342) + copyNumber + StringTable.Get(3335)))
                                                {
                                                    copyNumber++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            rtfFile = new System.IO.FileInfo(exportRoot + folderPath + StringTable.Get(159) + name + StringTable.Get(2342) + copyNumber + StringTable.Get(3335));
                                        }

                                        // A new Word instance is started for every included
                                        // message and quit at the end of this block. These two
                                        // lines sit outside the try. If starting Word fails,
                                        // control goes to the per-message catch: the HTML file
                                        // stays and the message is not counted.
                                        Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
                                        Microsoft.Office.Interop.Word.Document doc = new Microsoft.Office.Interop.Word.Document();
                                        try
                                        {
                                            Microsoft.Office.Interop.Word.Documents appDocs = app.Documents;
                                            // Missing.Value fills each optional COM parameter
                                            // passed by ref, which lets Word use its defaults.
                                            object oMissing = System.Reflection.Missing.Value;
                                            object htmlPath = System.Reflection.Missing.Value;
                                            // A blank document is added first. doc is then
                                            // reassigned to the document opened from the HTML
                                            // file, and that document is the one saved and closed
                                            // below.
                                            doc = appDocs.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                                            app.Visible = false;

                                            Microsoft.Office.Interop.Word.Documents appDocs3 = app.Documents;
                                            htmlPath = htmlFile.FullName;
                                            oMissing = System.Reflection.Missing.Value;
                                            object oDefault = System.Reflection.Missing.Value;
                                            object oMissing1 = System.Reflection.Missing.Value;
                                            object oMissing2 = System.Reflection.Missing.Value;
                                            object oMissing3 = System.Reflection.Missing.Value;
                                            object oMissing4 = System.Reflection.Missing.Value;
                                            object oMissing5 = System.Reflection.Missing.Value;
                                            object oMissing6 = System.Reflection.Missing.Value;
                                            object oMissing7 = System.Reflection.Missing.Value;
                                            object oMissing8 = System.Reflection.Missing.Value;
                                            object oMissing9 = System.Reflection.Missing.Value;
                                            object oMissing0 = System.Reflection.Missing.Value;
                                            // Only the file name is given. The other arguments are
                                            // all Missing, so Word decides how to read the HTML.
                                            doc = appDocs3.Open(ref htmlPath, ref oMissing, ref oMissing1, ref oMissing3, ref oDefault, ref oMissing2, ref oMissing4, ref oMissing6, ref oMissing5, ref oMissing7, ref oMissing9, ref oMissing8, ref oMissing0, ref oMissing0, ref oMissing0, ref oMissing0);
                                            doc.Activate();
                                            try
                                            {
                                                // Each linked inline picture is set to be stored
                                                // with the document and its link is broken, so the
                                                // RTF holds the picture data rather than a reference
                                                // to its source. A failure on one shape skips that
                                                // shape. A failure while enumerating ends the pass.
                                                // Neither stops the save.
                                                foreach (Microsoft.Office.Interop.Word.InlineShape shape in doc.InlineShapes)
                                                {
                                                    if (shape.LinkFormat != null)
                                                    {
                                                        try
                                                        {
                                                            shape.LinkFormat.SavePictureWithDocument = true;
                                                            shape.LinkFormat.BreakLink();
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // Four labelled lines, using entries 2888, 2901, 2914
                                            // and 2923, carry the sender address, delivery time,
                                            // DisplayTo and subject. They go at the start of the
                                            // document, before the message body, followed by a
                                            // blank line.
                                            doc.Content.InsertBefore(StringTable.Get(2888) + msg.SenderEmailAddress + System.Environment.NewLine + StringTable.Get(2901) +
                                                msg.DeliveryTime + System.Environment.NewLine + StringTable.Get(2914) +
                                                msg.DisplayTo + System.Environment.NewLine + StringTable.Get(2923) + msg.Subject + System.Environment.NewLine + System.Environment.NewLine);

                                            doc.ActiveWindow.View.Type = Microsoft.Office.Interop.Word.WdViewType.wdPrintView;
                                            object fileName = rtfFile.FullName;
                                            object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatRTF;
                                            oMissing = System.Reflection.Missing.Value;
                                            oMissing1 = System.Reflection.Missing.Value;
                                            oMissing2 = System.Reflection.Missing.Value;
                                            oMissing3 = System.Reflection.Missing.Value;
                                            oMissing4 = System.Reflection.Missing.Value;
                                            oMissing5 = System.Reflection.Missing.Value;
                                            oMissing6 = System.Reflection.Missing.Value;
                                            oMissing7 = System.Reflection.Missing.Value;
                                            oMissing8 = System.Reflection.Missing.Value;
                                            oMissing9 = System.Reflection.Missing.Value;
                                            oMissing0 = System.Reflection.Missing.Value;
                                            oDefault = System.Reflection.Missing.Value;
                                            object oMissing10 = System.Reflection.Missing.Value;
                                            object oMissing11 = System.Reflection.Missing.Value;
                                            object oMissing12 = System.Reflection.Missing.Value;
                                            object oMissing13 = System.Reflection.Missing.Value;
                                            // The document is saved to rtfFile in RTF format. It
                                            // is then closed with saveChanges false, since the RTF
                                            // is already written, and Word is quit.
                                            doc.SaveAs(ref fileName, ref fileFormat, ref oMissing, ref oMissing2, ref oMissing4, ref oMissing8, ref oMissing5, ref oMissing7, ref oMissing3, ref oMissing6, ref oMissing1, ref oMissing9, ref oMissing0, ref oDefault, ref oMissing10, ref oMissing11);
                                            object saveChanges = false;
                                            object oMissing14 = System.Reflection.Missing.Value;
                                            object oMissing15 = System.Reflection.Missing.Value;
                                            doc.Close(ref saveChanges, ref oMissing14, ref oMissing15);
                                            oMissing13 = System.Reflection.Missing.Value;
                                            oMissing12 = System.Reflection.Missing.Value;
                                            oMissing11 = System.Reflection.Missing.Value;

                                            app.Quit(ref oMissing11, ref oMissing12, ref oMissing13);
                                        }
                                        catch
                                        {
                                            // On any failure in the Word steps, the document is
                                            // closed without saving and Word is quit, and errors
                                            // here are ignored. Execution then continues to the
                                            // delete and the SavedCount increment. SavedCount
                                            // therefore counts messages that went through the Word
                                            // step even when no RTF was written.
                                            try
                                            {
                                                object oMissing14 = System.Reflection.Missing.Value;
                                                object oMissing15 = System.Reflection.Missing.Value;
                                                object saveChanges = false;
                                                doc.Close(ref saveChanges, ref oMissing14, ref oMissing15);
                                                oMissing15 = System.Reflection.Missing.Value;
                                                oMissing14 = System.Reflection.Missing.Value;
                                                saveChanges = System.Reflection.Missing.Value;

                                                app.Quit(ref oMissing15, ref oMissing14, ref saveChanges);
                                            }
                                            catch
                                            {

                                            }
                                        }

                                        // If Word still holds the HTML file, Delete throws. The
                                        // outer catch then skips both counts for this message.
                                        // SavedCount feeds the 20-message limit checked above.
                                        htmlFile.Delete();
                                        ExportState.SavedCount++;
                                    }
                                    // ProcessedCount rises for every message that got through
                                    // extraction and filtering, whether it was included or not.
                                    ExportState.ProcessedCount++;
                                }
                                else
                                {
                                    // A stop request seen here leaves the page. The paging loop
                                    // then sees the same flag and ends the folder.
                                    break;
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }                              

                else if (selectedPath.Contains(folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                    && folder.HasSubFolders) ExportFoldersToRtf(folder, folder.GetSubFolders(), selectedPath, exportRoot, storage, outputFolder);
            }
        }
    }
}
