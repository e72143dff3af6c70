/*
 * Exercises the export routines end to end. Each test writes a small archive as XML with Archive,
 * sets the static AppState fields the exporters read, calls one routine, and checks the files,
 * folders or Exchange folders it leaves. Private routines are called by reflection. AppState is
 * shared static state, so every test first sets each flag it depends on, and
 * ExportTwoMessagesNamed also swaps the current culture and restores it afterwards. Routines that
 * end by opening the output folder are expected to throw Win32Exception, and dialog-driven paths
 * run inside Ui.Run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PstExport;
using Xunit;

namespace BelviVel.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// The 32-digit GUID name gives every call its own empty folder under the temp path, so one
        /// test's output never counts in another.
        /// </summary>
        static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>An archive whose root folder "Root" holds the folder "Inbox" with one message per delivery time.</summary>
        static string Archive(string folder, params DateTime[] deliveryTimes)
        {
            string path = Path.Combine(folder, "Work.pst");
            // Delivery times are written in the round-trip "o" format, so their Kind and full
            // precision come back when read. Every message gets the same subject and sender, which
            // is what makes the names collide in the naming tests.
            new XElement("folder", new XAttribute("name", "Root"),
                new XElement("folder", new XAttribute("name", "Inbox"),
                    deliveryTimes.Select(t => new XElement("message", new XAttribute("Subject", "Report"), new XAttribute("SenderName", "Ann"), new XAttribute("DeliveryTime", t.ToString("o")))))).Save(path);
            return path;
        }

        [Fact]
        public void FormProgressRunsTheTargetPausedUntilResumedOrStopped()
        {
            // The same run is made twice from a paused start: once resumed with the pause button,
            // once cancelled with the stop button.
            foreach (bool stop in new[] { false, true })
            {
                string folder = NewFolder(), output = Path.Combine(folder, "out") + "/";
                AppState.Selection.Clear();
                // The archive path is given with backslashes and paired with the folder path
                // Root/Inbox, so only that folder is exported.
                AppState.Selection.AddRange(new[] { Archive(folder, DateTime.Now, DateTime.Now).Replace('/', '\\'), "Root/Inbox" });
                AppState.FilterByDate = false;
                AppState.getTextBoxPath = output;
                AppState.ExportOutlookSelect = StringTable.Get(3792);
                AppState.getCheckCreateNewMailbox = true;
                bool heldWhilePaused = false;
                var seen = Ui.Run(() =>
                {
                    var progress = new FormProgress();
                    // The run starts as soon as the dialog shows, so Pause is pressed before it opens.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Field<Button>(progress, "pauseButton"), new object[] { EventArgs.Empty });
                    // Each routine ends by opening the output folder in a program that this machine lacks.
                    Assert.IsType<System.ComponentModel.Win32Exception>(Record.Exception(() => progress.ShowDialog()));
                    // ShowDialog has returned by now, so the dialog is closed whether the run
                    // finished or was cancelled.
                    Assert.False(progress.Visible);
                }, form =>
                {
                    // Only the progress dialog is acted on here; returning false leaves any other
                    // window unhandled by this callback.
                    if (!(form is FormProgress)) return false;
                    // Records whether the run really waited: while paused, no folder ending in
                    // Work may exist under the output yet, or the output folder may not exist at
                    // all.
                    heldWhilePaused = !Directory.Exists(output) || Directory.GetDirectories(output, "*", SearchOption.AllDirectories).All(d => !d.EndsWith("Work"));
                    // A second press of pause resumes the run; stop cancels it.
                    Ui.Field<Button>(form, stop ? "stopButton" : "pauseButton").PerformClick();
                    return true;
                });
                Assert.True(heldWhilePaused);
                // After a stop, the per-archive Work folder still exists but RootInbox (Root and
                // Inbox joined without a separator) does not; after a resume, both exist.
                Assert.Contains(stop ? "Export cancelled" : "Your file(s) has been converted successfully", seen);
                var made = Directory.GetDirectories(output, "*", SearchOption.AllDirectories);
                Assert.Contains(made, d => d.EndsWith("Work"));
                Assert.Equal(!stop, made.Any(d => d.EndsWith("RootInbox")));
                // ExportCompleted must be set on both paths, including the cancelled one.
                Assert.True(AppState.ExportCompleted);
            }
        }

        [Fact]
        public void DateRangeKeepsTheStartDayAndTheEndDay()
        {
            var storage = PersonalStorage.FromFile(Archive(NewFolder(),
                new DateTime(2024, 2, 29, 23, 0, 0), new DateTime(2024, 3, 1, 8, 0, 0), new DateTime(2024, 3, 10, 23, 0, 0), new DateTime(2024, 3, 11, 0, 30, 0)));
            // Both bounds carry a noon time. Keeping 08:00 on the start day and 23:00 on the end
            // day shows that only whole days are compared and both ends are inclusive. 23:00 the
            // day before and 00:30 the day after fall outside, giving false, true, true, false.
            AppState.getCheckDateStart = new DateTime(2024, 3, 1, 12, 0, 0);
            AppState.getCheckDateEnd = new DateTime(2024, 3, 10, 12, 0, 0);
            // IsWithinDateRange is private and static, so it is reached by reflection; it takes
            // only the message and reads the bounds from AppState.
            var inRange = typeof(FormMain).Assembly.GetType("PstExport.PstFolderExporter").GetMethod("IsWithinDateRange", BindingFlags.NonPublic | BindingFlags.Static);
            var inbox = storage.RootFolder.GetSubFolder("Inbox");
            // The query is lazy and only runs inside Assert.Equal, which is after the bounds above
            // have been set.
            var kept = inbox.GetContents().Select(m => (bool)inRange.Invoke(null, new object[] { storage.ExtractMessage(m) }));
            Assert.Equal(new[] { false, true, true, false }, kept);
        }

        /// <summary>Runs export with two same-subject messages of 14 March 2021 under each pattern, in a culture that writes the day first.</summary>
        static void ExportTwoMessagesNamed(string cultureName, Dictionary<string, string> patterns, Action<PersonalStorage, string, string> export, Action<string, string, string> check)
        {
            // The date part of an exported name may follow the current culture, so it is swapped
            // here; the finally block restores it even when an assertion in check throws.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(cultureName);
            // Clears flags that an earlier test may have left set on the shared AppState.
            AppState.StopRequested = AppState.FilterByDate = AppState.checkDate = false;
            AppState.getCheckCreateNewMailbox = true;
            try
            {
                foreach (var pair in patterns)
                {
                    // Each pattern gets its own folder, so files left by one pattern cannot count
                    // against the next.
                    string folder = NewFolder(), work = Directory.CreateDirectory(Path.Combine(folder, "work")).FullName + "/";
                    // The dictionary key is the naming pattern; its value is the expected base
                    // name that check receives.
                    AppState.getOutputTypeSelect = pair.Key;
                    // Both messages share subject, sender and delivery time, so their names
                    // collide and the second one must be numbered.
                    export(PersonalStorage.FromFile(Archive(folder, new DateTime(2021, 3, 14, 10, 5, 0), new DateTime(2021, 3, 14, 10, 5, 0))), folder + "/", work);
                    check(pair.Value, folder, work);
                }
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        /// <summary>
        /// Ordinal order fixes the expected arrays. '-' (0x2D) and '(' (0x28) sort before '.'
        /// (0x2E), so "Report-1.mht" comes before "Report.mht", and "(1).pdf" before ".pdf".
        /// </summary>
        static string[] Names(string folder) => Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        [Fact]
        public void WordDocumentsAreNamedByThePatternAndRepeatsNumbered()
        {
            // Under en-GB, the first and third patterns expect the date written day-month-year,
            // while the second expects year-month-day.
            ExportTwoMessagesNamed("en-GB", new Dictionary<string, string> { ["YYMMDDSenderSubject"] = "14-03-2021AnnReport", ["SenderYYMMDDSubject"] = "Ann2021-03-14Report", ["YYMMDDSubjectSender"] = "14-03-2021ReportAnn" },
                (storage, target, work) => PstFolderExporter.ExportFoldersToWordDocuments(storage.RootFolder, storage.RootFolder.GetSubFolders(), "Root\\Inbox", target, storage, work),
                (name, target, work) =>
                {
                    // The intermediate .mht copies stay in work, named by subject, with the repeat
                    // numbered "-1".
                    Assert.Equal(new[] { "Report-1.mht", "Report.mht" }, Names(work));
                    // The documents go to one folder named by joining Root and Inbox. Only one of
                    // the two carries the plain expected name; the other gets a numbered variant.
                    var documents = Names(Path.Combine(target, "RootInbox"));
                    Assert.Equal(2, documents.Length);
                    Assert.Contains(name + ".doc", documents);
                });
        }

        [Fact]
        public void WordPdfsAreNamedByTheDatePatternAndTheMessageCopiesRemoved()
        {
            // In de-DE the YYYY-DD-MM pattern is still expected to put the year first and the day
            // before the month.
            ExportTwoMessagesNamed("de-DE", new Dictionary<string, string> { ["YYYY-DD-MM"] = "2021-14-03AnnReport" },
                (storage, target, work) => PstFolderExporter.ExportFoldersThroughWord(storage.RootFolder, storage.RootFolder.GetSubFolders(), "Root/Inbox", target, storage, work),
                (name, target, work) =>
                {
                    // This path nests Root and Inbox as separate folders and numbers the repeat
                    // "(1)" rather than "-1".
                    Assert.Equal(new[] { name + "(1).pdf", name + ".pdf" }, Names(Path.Combine(target, "Root", "Inbox")));
                    // Once converted, the message copies in work must all be removed.
                    Assert.Empty(Directory.GetFiles(work));
                });
        }

        [Fact]
        public void ArchivesExportedTogetherGetFoldersSideBySide()
        {
            // The second archive is a byte copy of the first, so the two hold the same folders and
            // only the file names, Work and Other, tell their output apart.
            string folder = NewFolder(), first = Archive(folder, DateTime.Now), second = Path.Combine(folder, "Other.pst");
            File.Copy(first, second);
            AppState.Selection.Clear();
            AppState.Selection.AddRange(new[] { first.Replace('/', '\\'), second.Replace('/', '\\') });
            AppState.StopRequested = AppState.FilterByDate = false;
            AppState.getTextBoxPath = folder;
            AppState.ExportOutlookSelect = "Session";
            // The routine ends by opening the output folder in a program that this machine lacks.
            Ui.Run(() => Assert.IsType<System.ComponentModel.Win32Exception>(Record.Exception(PstFolderExporter.ExportPstContactList)));
            // Single fails if the Session folder was made more than once or not at all; inside it
            // there must be exactly one folder per archive.
            var session = Directory.GetDirectories(folder, "Session", SearchOption.AllDirectories).Single();
            Assert.Equal(new[] { "Other", "Work" }, Directory.GetDirectories(session).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void CopiedMessagesKeepTheirFolderPathWhenNamesAreNotCleaned()
        {
            string folder = NewFolder();
            var source = PersonalStorage.FromFile(Archive(folder, DateTime.Now));
            var copy = PersonalStorage.Create(Path.Combine(folder, "copy.pst"), FileFormatVersion.Unicode);
            // Every flag that could filter, size-check or regroup the copy is turned off, so only
            // the folder naming is tested.
            AppState.StopRequested = AppState.FilterByDate = AppState.checkDate = AppState.getAttachmentSize = AppState.getCheckCreateNewMailbox = false;
            AppState.getReupload = true;
            PstFolderExporter.CopyFolderTree(source.RootFolder, source.RootFolder.GetSubFolders(), "Root\\Inbox", copy.RootFolder, source, copy, folder + "/", "copy", "Root");
            // The message must land in one folder named Root\Inbox, backslash included, directly
            // under the copy's root; nothing may land at the root itself.
            Assert.Equal(0, copy.RootFolder.ContentCount);
            Assert.Equal(1, copy.RootFolder.GetSubFolder("Root\\Inbox").ContentCount);
        }

        [Fact]
        public void TopLevelFolderIsWrittenAsAMailbox()
        {
            string folder = NewFolder(), archive = Archive(folder, DateTime.Now);
            var xml = XDocument.Load(archive);
            // Blanking the root's name makes the folder path start with a bare slash ("/Inbox");
            // the mailbox file must still be named after Inbox alone.
            xml.Root.SetAttributeValue("name", "");
            xml.Save(archive);
            var storage = PersonalStorage.FromFile(archive);
            AppState.StopRequested = AppState.FilterByDate = false;
            AppState.getCheckCreateNewMailbox = true;
            PstFolderExporter.ExportFoldersToMbox(storage.RootFolder, storage.RootFolder.GetSubFolders(), "/Inbox", folder + "/out", storage, folder + "/");
            Assert.True(File.Exists(Path.Combine(folder, "out", "Inbox.mbox")));
        }

        [Fact]
        public void FileNameCleaningDropsTheCharactersAFileNameMayNotHold()
        {
            // Every character the platform forbids in a file name sits between "Q1" and "report",
            // so cleaning must leave exactly "Q1report".
            var invalid = new string(Path.GetInvalidFileNameChars());
            string name = "Q1" + invalid + "report";
            var exporter = typeof(FormMain).Assembly.GetType("PstExport.PstFolderExporter");
            // Both private cleaners are reached by reflection and must agree, including on null
            // input, which must give null.
            foreach (var method in new[] { "RemoveInvalidFileNameChars", "StripInvalidFileNameChars" })
            {
                var clean = exporter.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
                Assert.Equal("Q1report", clean.Invoke(null, new object[] { name }));
                Assert.Null(clean.Invoke(null, new object[] { null }));
            }
            // clean is a string extension method; unlike the two private cleaners, it gives an
            // empty string for null.
            Assert.Equal("Q1report", name.clean());
            // A message without a subject still gets a name.
            Assert.Equal("", ((string)null).clean());
        }

        [Fact]
        public void EmbeddingAttachmentsIntoAPdfAddsEachFileAndRemovesIt()
        {
            string folder = NewFolder(), messageFolder = Directory.CreateDirectory(Path.Combine(folder, "box.pst", "Inbox")).FullName;
            string attachments = Directory.CreateDirectory(Path.Combine(folder, "attachments")).FullName;
            // A landscape page, stored as a portrait page turned a quarter.
            var document = new Document(PageSize.A4.Rotate());
            using (var file = File.Create(Path.Combine(messageFolder, "report.pdf")))
            {
                PdfWriter.GetInstance(document, file);
                document.Open();
                document.Add(new Paragraph("report"));
                document.Close();
            }
            File.WriteAllText(Path.Combine(attachments, "a.txt"), "a");
            File.WriteAllText(Path.Combine(attachments, "b.txt"), "b");
            // OutputFolder is static; pointing it at an empty work folder lets the test check
            // afterwards that nothing was left there.
            PstFolderExporter.OutputFolder = Directory.CreateDirectory(Path.Combine(folder, "work")).FullName;

            // The PDF is named by its path without the extension, written with backslashes.
            PstFolderExporter.EmbedAttachmentsIntoPdf(Path.Combine(messageFolder, "report").Replace('/', '\\'), attachments);

            var reader = new PdfReader(Path.Combine(messageFolder, "report.pdf"));
            var names = reader.Catalog.GetAsDict(PdfName.Names).GetAsDict(PdfName.Embeddedfiles).GetAsArray(PdfName.Names);
            // An embedded-files name array alternates a name and its file specification, so 4
            // entries mean both attachments went in.
            Assert.Equal(4, names.Size);
            Assert.Equal(1, reader.NumberOfPages);
            var page = reader.GetPageSizeWithRotation(1);
            // Width and height must come out as A4's height and width, which shows the rewrite
            // kept the landscape rotation.
            Assert.Equal(new[] { PageSize.A4.Height, PageSize.A4.Width }, new[] { page.Width, page.Height });
            // Each attachment file is deleted once it has been embedded.
            Assert.Empty(Directory.GetFiles(attachments));
            Assert.Empty(Directory.GetFiles(PstFolderExporter.OutputFolder));
        }

        [Fact]
        public void ExchangeFolderPathIsCreatedAndWalkedSegmentBySegment()
        {
            AppState.StopRequested = false;
            // The host is under the reserved .invalid domain, so no real server is named.
            AppState.outlook = EWSClient.GetEWSClient("https://mailbox.invalid/EWS/Exchange.asmx", new NetworkCredential(Guid.NewGuid().ToString("N"), "secret"));
            var top = AppState.outlook.CreateFolder(AppState.outlook.MailboxInfo.RootUri, "Top");

            // Creates a, b and c in turn under top; ExchangeFolder is left pointing at the last
            // segment.
            PstFolderExporter.EnsureExchangeFolderPath("a/b/c", top, 0);
            Assert.Equal(Path.Combine(top.Uri, "a", "b", "c"), PstFolderExporter.ExchangeFolder.Uri);

            // a already exists and is reused, so only d is made, and a ends with exactly two
            // children, b and d.
            PstFolderExporter.EnsureExchangeFolderPath("a/d", top, 0);
            Assert.Equal(Path.Combine(top.Uri, "a", "d"), PstFolderExporter.ExchangeFolder.Uri);
            Assert.Equal(new[] { "b", "d" }, AppState.outlook.ListSubFolders(Path.Combine(top.Uri, "a")).Select(f => f.DisplayName));

            // A sibling of "a" named like the next segment is not taken for it.
            AppState.outlook.CreateFolder(top.Uri, "e");
            PstFolderExporter.EnsureExchangeFolderPath("a/e", top, 0);
            Assert.Equal(Path.Combine(top.Uri, "a", "e"), PstFolderExporter.ExchangeFolder.Uri);
        }
    }
}
