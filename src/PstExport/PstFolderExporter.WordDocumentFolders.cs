/*
 * Exports the messages of one selected PST folder to Word .doc files by searching the folder tree
 * recursively for the folder whose full path equals the selected path. It descends only into
 * folders whose path appears inside the selected path and have subfolders. In the matched folder
 * it reads messages in pages of 100 and filters them by exact date text and by date range. Each
 * kept message is saved as an .mht file in the output folder, opened in a hidden Word instance
 * with its linked pictures embedded and a header prepended, then saved as a .doc. All control
 * flags, filters, the naming pattern and the progress counters come from the shared ExportState,
 * which the caller sets before the call and reads while it runs.
 */
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using BelviVel;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Removes every character in Path.GetInvalidFileNameChars by splitting the name on those
        /// characters and joining the pieces with nothing between them, so on Windows "A/B:C"
        /// becomes "ABC". A null name is returned as null.
        /// </summary>
        private static string RemoveInvalidFileNameChars(string name)
        {
            if (name == null)
            {
                return null;
            }
            return string.Join("", name.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Walks one level of folders and recurses downward. parentFolder must be the folder that
        /// owns the folders collection, because the matched child is fetched again from it.
        /// targetDirectory and outputFolder are used as plain string prefixes with no separator
        /// added, so each needs its own trailing separator for files to land inside it. The method
        /// returns when the collection is exhausted or a stop is requested.
        /// </summary>
        public static void ExportFoldersToWordDocuments(FolderInfo parentFolder, FolderInfoCollection folders, string selectedPath, string targetDirectory, PersonalStorage storage, string outputFolder)
        {
            foreach (FolderInfo folder in folders)
            {
                // The stop flag is checked once per folder before any work is done. Breaking here
                // skips the remaining siblings, and every level of the recursion checks the same
                // flag.
                bool stopRequested = ExportState.StopRequested;
                if (stopRequested)
                {
                    break;
                }
                // Acts as a pause: while PumpEvents stays set, the loop only processes Windows
                // Forms messages and goes no further.
                while (ExportState.PumpEvents)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                // The match needs exact, case-sensitive equality with the folder's full path after
                // forward slashes become backslashes. Concatenating the empty string changes
                // nothing.
                bool isSelected = selectedPath == string.Concat(new object[]
                {
                    "",
                    folder.RetrieveFullPath().Replace("/", "\\")
                });
                if (isSelected)
                {
                    // The contents and count below come from this child, looked up by display name
                    // on parentFolder, and not from the enumerated folder itself.
                    FolderInfo subFolder = parentFolder.GetSubFolder(folder.DisplayName);
                    // TotalMessages and SavedCount restart for each matched folder. ProcessedCount
                    // is not reset here, so it keeps accumulating.
                    ExportState.TotalMessages = 0;
                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = subFolder.DisplayName;
                    // Drops the store's root segment from the relative output path. For example,
                    // "\Top of Personal Folders\Inbox\2023" becomes "Inbox\2023".
                    string folderPath = selectedPath.Replace("\\Top of Personal Folders\\", "");
                    bool sanitizeFolderNames = ExportState.SanitizeFolderNames;
                    // Sanitizing removes backslashes along with the other listed characters, so a
                    // nested path becomes a single directory name. Following the example above,
                    // "Inbox\2023" becomes "Inbox2023".
                    if (sanitizeFolderNames)
                    {
                        try
                        {
                            folderPath = folderPath.Replace("#", "");
                            folderPath = folderPath.Replace("%", "");
                            folderPath = folderPath.Replace("&", "");
                            folderPath = folderPath.Replace("{", "");
                            folderPath = folderPath.Replace("}", "");
                            folderPath = folderPath.Replace("\\", "");
                            folderPath = folderPath.Replace("<", "");
                            folderPath = folderPath.Replace(">", "");
                            folderPath = folderPath.Replace("*", "");
                            folderPath = folderPath.Replace("?", "");
                            folderPath = folderPath.Replace("/", "");
                            folderPath = folderPath.Replace(":", "");
                        }
                        catch
                        {
                        }
                    }
                    // The folder is created by plain concatenation with targetDirectory.
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(targetDirectory + folderPath);
                    // The message count is read once and bounds the paging loop. If the folder is
                    // empty, no page is ever requested.
                    int messageCount = subFolder.ContentCount;
                    ExportState.TotalMessages = messageCount;
                    int i = 0;
                    // Each pass reads one page. The loop ends on a stop request, on the save
                    // limit, or once the start index reaches the message count.
                    while (true)
                    {
                        bool stopNow = ExportState.StopRequested;
                        if (stopNow)
                        {
                            break;
                        }
                        bool limitEnabled = ExportState.LimitEnabled;
                        if (limitEnabled)
                        {
                            // With LimitEnabled, the export ends after 20 saved messages. The
                            // check is repeated per message below, so a page can end part way
                            // through.
                            bool limitReached = ExportState.SavedCount >= 20;
                            if (limitReached)
                            {
                                break;
                            }
                        }
                        bool allRead = i >= messageCount;
                        if (allRead)
                        {
                            break;
                        }
                        // Each call asks for up to 100 entries starting at index i. For 250
                        // messages the pages start at 0, 100 and 200, and then i reaches 300 and
                        // the loop ends.
                        MessageInfoCollection contents = subFolder.GetContents(i, 100);
                        i += 100;
                        foreach (MessageInfo messageInfo in contents)
                        {
                            // Any exception while handling one message skips the rest of that
                            // message, including the ProcessedCount increment, and moves on to the
                            // next message.
                            try
                            {
                                bool running = !ExportState.StopRequested;
                                if (!running)
                                {
                                    // This break leaves only the current page; the outer loop then
                                    // sees the same flag and ends.
                                    break;
                                }
                                while (ExportState.PumpEvents)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                bool limitHit = ExportState.LimitEnabled && ExportState.SavedCount >= 20;
                                if (limitHit)
                                {
                                    break;
                                }
                                // The full message is loaded here because the entry from
                                // GetContents does not supply the subject, dates or body used
                                // below.
                                MapiMessage mapiMessage = storage.ExtractMessage(messageInfo);
                                bool include = false;
                                bool filterByDate = ExportState.FilterByDate;
                                // With date filtering on, a message is kept only if
                                // ClientSubmitTime.ToString() in the current culture equals one of
                                // the selected strings character for character. Several matches
                                // have the same effect as one.
                                if (!filterByDate)
                                {
                                    include = true;
                                }
                                else
                                {
                                    foreach (string selectedDate in ExportState.SelectedDates)
                                    {
                                        bool dateMatches = selectedDate == mapiMessage.ClientSubmitTime.ToString();
                                        if (dateMatches)
                                        {
                                            include = true;
                                        }
                                    }
                                }
                                // The range test runs after the date filter and can only exclude.
                                // With both filters on, a message must pass both.
                                bool useDateRange = ExportState.UseDateRange;
                                if (useDateRange)
                                {
                                    bool inRange = PstFolderExporter.IsWithinDateRange(mapiMessage);
                                    if (!inRange)
                                    {
                                        include = false;
                                    }
                                }
                                if (include)
                                {
                                    // The base file name comes from the subject via clean. Any
                                    // collision suffix added next carries over into the .doc name.
                                    string fileName = mapiMessage.Subject.clean();
                                    // If the .mht name is taken, the first free numbered suffix is
                                    // used. For example, if "Report.mht" and "Report-1.mht" both
                                    // exist, the name becomes "Report-2".
                                    bool mhtExists = File.Exists(outputFolder + fileName + ".mht");
                                    if (mhtExists)
                                    {
                                        int j = 1;
                                        while (true)
                                        {
                                            object[] candidate = new object[5];
                                            candidate[0] = outputFolder;
                                            candidate[1] = fileName;
                                            candidate[2] = "-";
                                            candidate[3] = j;
                                            candidate[4] = ".mht";
                                            bool isFree = !File.Exists(string.Concat(candidate));
                                            if (isFree)
                                            {
                                                break;
                                            }
                                            j++;
                                        }
                                        fileName = fileName + "-" + j;
                                    }
                                    // The .mht in outputFolder is the input Word opens below, and
                                    // it is left in place after the conversion.
                                    mapiMessage.Save(outputFolder + fileName + ".mht", Aspose.Email.SaveOptions.DefaultHtml);
                                    FileInfo mhtFile = new FileInfo(outputFolder + fileName + ".mht");
                                    string deliveryText = mapiMessage.DeliveryTime.ToString();
                                    DateTime deliveryTime = mapiMessage.DeliveryTime;
                                    // Keeps the text before the first space, which is the date
                                    // part. Both ToString calls format the same value, so the
                                    // index fits. If there is no space, Substring throws and the
                                    // message is skipped by the outer catch.
                                    string datePart = deliveryText.Substring(0, deliveryTime.ToString().IndexOf(" "));
                                    // Date text containing '-' is split on dashes; otherwise it is
                                    // split on '/' and '.'. For example, "12/31/2023" gives
                                    // ["12","31","2023"]. The element order depends on the
                                    // culture's date format.
                                    string[] dateParts = datePart.Contains("-") ? datePart.Split(new char[]
                                    {
                                        '-'
                                    }) : datePart.Split(new char[]
                                    {
                                        '/', '.'
                                    });
                                    // The sender name loses its invalid file name characters
                                    // before it becomes part of the name. If SenderName is null,
                                    // null is returned and the concatenations below treat it as
                                    // empty.
                                    string displayName = PstFolderExporter.RemoveInvalidFileNameChars(mapiMessage.SenderName);
                                    string pattern = ExportState.FileNamePattern;
                                    // "YYMMDD" and any pattern not listed below leave fileName as
                                    // the cleaned subject. The branches that do apply need at
                                    // least three date parts, or indexing throws and the message
                                    // is skipped.
                                    bool usesPattern = pattern != "YYMMDD";
                                    if (usesPattern)
                                    {
                                        if (pattern == "YYMMDDSenderSubject")
                                        {
                                            // Dash-joins the parts in their split order and puts
                                            // the date first, then the sender, then the subject.
                                            // For example, parts ["12","31","2023"] with sender
                                            // "Ann" and subject "Hi" give "12-31-2023AnnHi".
                                            datePart = string.Concat(new string[]
                                            {
                                                dateParts[0],
                                                "-",
                                                dateParts[1],
                                                "-",
                                                dateParts[2]
                                            });
                                            fileName = datePart + displayName + fileName;
                                        }
                                        else if (pattern == "SenderYYMMDDSubject")
                                        {
                                            // Joins the parts in reverse order, so
                                            // ["12","31","2023"] becomes "2023-31-12", and places
                                            // it between the sender and the subject.
                                            datePart = string.Concat(new string[]
                                            {
                                                dateParts[2],
                                                "-",
                                                dateParts[1],
                                                "-",
                                                dateParts[0]
                                            });
                                            fileName = displayName + datePart + fileName;
                                        }
                                        else if (pattern == "YYMMDDSenderSubject")
                                        {
                                            datePart = string.Concat(new string[]
                                            {
                                                dateParts[0],
                                                "-",
                                                dateParts[1],
                                                "-",
                                                dateParts[2]
                                            });
                                            fileName = datePart + displayName + fileName;
                                        }
                                        else if (pattern == "SenderYYMMDDSubject")
                                        {
                                            datePart = string.Concat(new string[]
                                            {
                                                dateParts[2],
                                                "-",
                                                dateParts[1],
                                                "-",
                                                dateParts[0]
                                            });
                                            fileName = datePart + displayName + fileName;
                                        }
                                        else if (pattern == "YYMMDDSubjectSender")
                                        {
                                            // Same date order as the first branch, but the subject
                                            // comes before the sender.
                                            datePart = string.Concat(new string[]
                                            {
                                                dateParts[0],
                                                "-",
                                                dateParts[1],
                                                "-",
                                                dateParts[2]
                                            });
                                            fileName = datePart + fileName + displayName;
                                        }
                                        else if (pattern == "Subject")
                                        {
                                            // Uses the reversed date order in front of the
                                            // subject, with no sender.
                                            datePart = string.Concat(new string[]
                                            {
                                                dateParts[2],
                                                "-",
                                                dateParts[1],
                                                "-",
                                                dateParts[0]
                                            });
                                            fileName = datePart + fileName;
                                        }
                                    }
                                    FileInfo docFile = null;
                                    // The .doc goes into the folder created above. A free path is
                                    // used as is; otherwise a numbered suffix is searched for in
                                    // the same way as for the .mht.
                                    bool docFree = !File.Exists(targetDirectory + folderPath + "\\" + fileName + ".doc");
                                    if (docFree)
                                    {
                                        docFile = new FileInfo(targetDirectory + folderPath + "\\" + fileName + ".doc");
                                    }
                                    else
                                    {
                                        // Counts up from 1 until "name-k.doc" does not exist. For
                                        // example, if "Hi.doc" and "Hi-1.doc" exist, k ends at 2.
                                        int k = 1;
                                        while (true)
                                        {
                                            string[] candidatePath = new string[7];
                                            candidatePath[0] = targetDirectory;
                                            candidatePath[1] = folderPath;
                                            candidatePath[2] = "\\";
                                            candidatePath[3] = fileName;
                                            candidatePath[4] = "-";
                                            candidatePath[5] = k.ToString();
                                            candidatePath[6] = ".doc";
                                            string candidateName = string.Concat(candidatePath);
                                            bool candidateFree = !File.Exists(candidateName);
                                            if (candidateFree)
                                            {
                                                break;
                                            }
                                            k++;
                                        }
                                        // Rebuilds the same path the loop found free, using the
                                        // final k.
                                        string[] docPath = new string[7];
                                        docPath[0] = targetDirectory;
                                        docPath[1] = folderPath;
                                        docPath[2] = "\\";
                                        docPath[3] = fileName;
                                        docPath[4] = "-";
                                        docPath[5] = k.ToString();
                                        docPath[6] = ".doc";
                                        docFile = new FileInfo(string.Concat(docPath));
                                    }
                                    // A separate Word instance is started for each message. Both
                                    // the success path and the catch path call Quit on it.
                                    Microsoft.Office.Interop.Word.Application application = new Microsoft.Office.Interop.Word.Application();
                                    // The document stays null until Add succeeds, and the catch below
                                    // closes it only then.
                                    Microsoft.Office.Interop.Word.Document document = null;
                                    try
                                    {
                                        Microsoft.Office.Interop.Word.Documents documents = application.Documents;
                                        object missing = Type.Missing;
                                        object missing2 = Type.Missing;
                                        object missing3 = Type.Missing;
                                        object missing4 = Type.Missing;
                                        // Documents.Add creates a blank document first. The Open
                                        // call below then reassigns the variable to the opened
                                        // .mht.
                                        document = documents.Add(ref missing, ref missing2, ref missing3, ref missing4);
                                        application.Visible = false;
                                        Microsoft.Office.Interop.Word.Documents documents2 = application.Documents;
                                        object fullName = mhtFile.FullName;
                                        object file = Type.Missing;
                                        object password = Type.Missing;
                                        object encoding = Type.Missing;
                                        object convert = Type.Missing;
                                        object technicalLanguage = Type.Missing;
                                        object format = Type.Missing;
                                        object missing5 = Type.Missing;
                                        object addToRecentFiles = Type.Missing;
                                        object passwordTemplate = Type.Missing;
                                        object revert = Type.Missing;
                                        object documentDirection = Type.Missing;
                                        object noEncodingDialog = Type.Missing;
                                        object xmlTransform = Type.Missing;
                                        object container = Type.Missing;
                                        // Opens the saved .mht by its full path, with every
                                        // optional argument left as Type.Missing.
                                        document = documents2.Open(ref fullName, ref file, ref password, ref encoding, ref convert, ref technicalLanguage, ref format, ref missing5, ref addToRecentFiles, ref passwordTemplate, ref revert, ref documentDirection, ref noEncodingDialog, ref xmlTransform, ref container, ref missing);
                                        document.Activate();
                                        try
                                        {
                                            // Linked inline pictures are set to be stored in the
                                            // document and their links are broken, so the .doc
                                            // holds the images itself. Failures on a single shape,
                                            // or on the whole enumeration, are ignored and the
                                            // header and save still go ahead.
                                            IEnumerator shapeEnumerator = document.InlineShapes.GetEnumerator();
                                            try
                                            {
                                                while (shapeEnumerator.MoveNext())
                                                {
                                                    InlineShape inlineShape = (InlineShape)shapeEnumerator.Current;
                                                    bool isLinked = inlineShape.LinkFormat != null;
                                                    if (isLinked)
                                                    {
                                                        try
                                                        {
                                                            inlineShape.LinkFormat.SavePictureWithDocument = true;
                                                            inlineShape.LinkFormat.BreakLink();
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            finally
                                            {
                                                // Disposes the enumerator only if it implements
                                                // IDisposable, the same cleanup foreach performs.
                                                IDisposable disposable = shapeEnumerator as IDisposable;
                                                bool isDisposable = disposable != null;
                                                if (isDisposable)
                                                {
                                                    disposable.Dispose();
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // The header is inserted before the existing body. It
                                        // reads "From:" followed directly by the sender address,
                                        // then lines for the date, the To list and the subject,
                                        // then a blank line. No space follows the colons.
                                        Microsoft.Office.Interop.Word.Range content = document.Content;
                                        object[] header = new object[13];
                                        header[0] = "From:";
                                        header[1] = mapiMessage.SenderEmailAddress;
                                        header[2] = Environment.NewLine;
                                        header[3] = "Date:";
                                        header[4] = mapiMessage.DeliveryTime;
                                        header[5] = Environment.NewLine;
                                        header[6] = "To:";
                                        header[7] = mapiMessage.DisplayTo;
                                        header[8] = Environment.NewLine;
                                        header[9] = "Subject:";
                                        header[10] = mapiMessage.Subject;
                                        header[11] = Environment.NewLine;
                                        header[12] = Environment.NewLine;
                                        content.InsertBefore(string.Concat(header));
                                        // Print layout view is set before the save.
                                        document.ActiveWindow.View.Type = WdViewType.wdPrintView;
                                        object docFileName = docFile.FullName;
                                        object fileFormat = WdSaveFormat.wdFormatDocument;
                                        object lockComments = Type.Missing;
                                        object password2 = Type.Missing;
                                        object addToRecentFiles2 = Type.Missing;
                                        object writePassword = Type.Missing;
                                        object readOnlyRecommended = Type.Missing;
                                        object embedTrueTypeFonts = Type.Missing;
                                        object saveNativePictureFormat = Type.Missing;
                                        object saveFormsData = Type.Missing;
                                        object saveAsAOCELetter = Type.Missing;
                                        object encoding2 = Type.Missing;
                                        object insertLineBreaks = Type.Missing;
                                        object allowSubstitutions = Type.Missing;
                                        object lineEnding = Type.Missing;
                                        object addBiDiMarks = Type.Missing;
                                        // Saves in wdFormatDocument, the binary .doc format, at
                                        // the path chosen above.
                                        document.SaveAs(ref docFileName, ref fileFormat, ref lockComments, ref password2, ref addToRecentFiles2, ref writePassword, ref readOnlyRecommended, ref embedTrueTypeFonts, ref saveNativePictureFormat, ref saveFormsData, ref saveAsAOCELetter, ref encoding2, ref insertLineBreaks, ref allowSubstitutions, ref lineEnding, ref addBiDiMarks);
                                        // The document is closed without saving because SaveAs has
                                        // already written the file.
                                        object saveChanges = false;
                                        object originalFormat = Type.Missing;
                                        object routeDocument = Type.Missing;
                                        ((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges, ref originalFormat, ref routeDocument);
                                        // Word is quit after the close, with its optional
                                        // arguments left as Type.Missing.
                                        object saveChanges2 = Type.Missing;
                                        object originalFormat2 = Type.Missing;
                                        object routeDocument2 = Type.Missing;
                                        ((Microsoft.Office.Interop.Word._Application)application).Quit(ref saveChanges2, ref originalFormat2, ref routeDocument2);
                                    }
                                    catch
                                    {
                                        // On any Word failure, the document is closed without
                                        // saving if it was ever assigned, and Word is quit. Errors
                                        // raised during this cleanup are ignored.
                                        try
                                        {
                                            object saveChanges3 = false;
                                            object originalFormat3 = Type.Missing;
                                            object routeDocument3 = Type.Missing;
                                            if (document != null)
                                            {
                                                ((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges3, ref originalFormat3, ref routeDocument3);
                                            }
                                            object saveChanges4 = Type.Missing;
                                            object originalFormat4 = Type.Missing;
                                            object routeDocument4 = Type.Missing;
                                            ((Microsoft.Office.Interop.Word._Application)application).Quit(ref saveChanges4, ref originalFormat4, ref routeDocument4);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // This runs after the Word try/catch, so a message counts
                                    // toward SavedCount and the 20 limit once its .mht is written,
                                    // even if the .doc step failed.
                                    ExportState.SavedCount++;
                                }
                                // Counts every message that reaches this point, whether included
                                // or filtered out.
                                ExportState.ProcessedCount++;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Only folders whose converted path appears as a substring of the selected
                    // path, and that have subfolders, are searched further.
                    bool containsSelected = selectedPath.Contains(folder.RetrieveFullPath().Replace("/", "\\")) && folder.HasSubFolders;
                    if (containsSelected)
                    {
                        // Recurses with this folder as the parent, so the matched child can be
                        // fetched from it by display name.
                        PstFolderExporter.ExportFoldersToWordDocuments(folder, folder.GetSubFolders(), selectedPath, targetDirectory, storage, outputFolder);
                    }
                }
            }
        }
    }
}
