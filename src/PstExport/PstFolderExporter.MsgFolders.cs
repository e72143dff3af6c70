using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using BelviVel;

namespace PstExport
{
    internal partial class PstFolderExporter
    {
        /// <summary>
        /// Extract Messages with condition
        /// </summary>
        /// <param name="folderInfo">PST folder object to extract from</param>
        /// <param name="curFolder">Current folder location</param>
        /// <param name="destinationFolder">Destination Folder</param>
        /// <param name="personalStorage">User PST file</param>
        public static void ExportFolderTree(FolderInfo folderInfo, FolderInfoCollection infos, string curFolder, string destinationFolder, PersonalStorage personalStorage)
        {
            // Walks one level of folders looking for the one whose converted path equals
            // curFolder. Only that folder is exported, and the levels leading to it are entered by
            // recursion.
            foreach (FolderInfo folderInfo2 in infos)
            {
                if (ExportState.StopRequested) break;
                // While PumpEvents is set, this spins on the message loop. That holds the export
                // paused but keeps the window responsive until the flag is cleared.
                for (; ExportState.PumpEvents; ) Application.DoEvents();
                if (curFolder ==
                    "" + folderInfo2.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
                {
                    var subFolder = folderInfo.GetSubFolder(folderInfo2.DisplayName);

                    // Both counters restart for each exported folder, so the twenty-message cap
                    // counts from here.
                    ExportState.TotalMessages = 0;

                    ExportState.SavedCount = 0;
                    ExportState.CurrentFolderName = subFolder.DisplayName;
                    var realName = curFolder.Replace(StringTable.Get(2339), "");
                    // A failure while cleaning is swallowed, and realName keeps whatever
                    // replacements were already made.
                    if (ExportState.SanitizeFolderNames)
                        try
                        {
                            realName = realName.Replace(StringTable.Get(1795), "");

                            realName = realName.Replace(StringTable.Get(1812), "");

                            realName = realName.Replace(StringTable.Get(1827), "");

                            realName = realName.Replace(StringTable.Get(1858), "");

                            realName = realName.Replace(StringTable.Get(1887), "");

                            realName = realName.Replace(StringTable.Get(1912), "");

                            realName = realName.Replace(StringTable.Get(1935), "");

                            realName = realName.Replace(StringTable.Get(1984), "");

                            realName = realName.Replace(StringTable.Get(2031), "");

                            realName = realName.Replace(StringTable.Get(2082), "");

                            realName = realName.Replace(StringTable.Get(2131), "");

                            realName = realName.Replace(StringTable.Get(2182), "");
                        }
                        catch
                        {
                        }

                    // Creates any missing parent folders and does nothing if the folder already
                    // exists. The two strings are joined without adding a separator.
                    Directory.CreateDirectory(destinationFolder + realName);
                    ExportState.TotalMessages = subFolder.ContentCount;
                    // Reads contents in pages of 100. For example, 250 messages give pages
                    // starting at 0, 100 and 200, and the last page holds 50.
                    for (var i = 0;
                        !ExportState.StopRequested &&
                        (!ExportState.LimitEnabled ||
                         ExportState.SavedCount < 20) &&
                        i < ExportState.TotalMessages;
                        i = i + 100)
                    {
                        var messageInfoCollection = subFolder.GetContents(i, 100);
                        foreach (var msg in messageInfoCollection)
                            try
                            {
                                // The outer condition is only checked between pages, so stop and
                                // cap are rechecked for each message. Break leaves the page, and
                                // the outer condition then ends the loop.
                                if (ExportState.StopRequested) break;
                                for (; ExportState.PumpEvents;)
                                    Application.DoEvents();
                                if (ExportState.LimitEnabled && ExportState.SavedCount >= 20) break;
                                var mapiMessage = personalStorage.ExtractMessage(msg);

                                var dateWritten = false;
                                // With date filtering on, a message passes only if its submit
                                // time, as text, exactly equals one entry of SelectedDates.
                                if (!ExportState.FilterByDate) dateWritten = true;
                                else foreach (var v in ExportState.SelectedDates)
                                    if (v == mapiMessage.ClientSubmitTime.ToString()) dateWritten = true;

                                var flag = true;
                                // The range check can only reject a message; it never admits one
                                // the date list left out.
                                if (ExportState.UseDateRange)
                                {
                                    flag = IsWithinDateRange(mapiMessage);
                                    if (!flag) dateWritten = false;
                                }

                                if (dateWritten)
                                {
                                    var deliveryTime = mapiMessage.DeliveryTime.ToString();
                                    var received = mapiMessage.DeliveryTime;
                                    var text = deliveryTime.Substring(0,
                                        received.ToString().IndexOf(StringTable.Get(2361)));
                                    // The date part is split on '-', '/' or '.', so 14/03/2021 gives
                                    // {14, 03, 2021}. The patterns below reorder those three parts
                                    // and index all three; with fewer parts the indexing throws,
                                    // and the outer catch skips the message without counting it as
                                    // processed.
                                    var strArray = text.Contains(StringTable.Get(2364))
                                        ? text.Split('-')
                                        : text.Split('/', '.');

                                    // Starts as the cleaned subject. Each pattern adds the date
                                    // parts and sometimes the sender in front, and a pattern
                                    // matching none of the values keeps the subject alone.
                                    var timeStamp = mapiMessage.Subject.clean();
                                    var senderName = RemoveInvalidFileNameChars(mapiMessage.SenderName);
                                    if (ExportState.FileNamePattern != StringTable.Get(2367))
                                        if (ExportState.FileNamePattern ==
                                            StringTable.Get(2382))
                                        {
                                            text = strArray[0] + StringTable.Get(2364) + strArray[1] + StringTable.Get(2364) + strArray[2];
                                            timeStamp += text;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2443))
                                        {
                                            text = strArray[2] + StringTable.Get(2364) + strArray[1] + StringTable.Get(2364) + strArray[0];
                                            timeStamp = senderName + timeStamp + text;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2518))
                                        {
                                            text = strArray[0] + StringTable.Get(2364) + strArray[1] + StringTable.Get(2364) + strArray[2];
                                            timeStamp = text + senderName + timeStamp;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2593))
                                        {
                                            text = strArray[2] + StringTable.Get(2364) + strArray[1] + StringTable.Get(2364) + strArray[0];
                                            timeStamp = text + senderName + timeStamp;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2668))
                                        {
                                            text = strArray[1] + StringTable.Get(2364) + strArray[0] + StringTable.Get(2364) + strArray[2];
                                            timeStamp = text + senderName + timeStamp;
                                        }
                                        else if (ExportState.FileNamePattern ==
                                                 StringTable.Get(2743))
                                        {
                                            text = strArray[2] + StringTable.Get(2364) + strArray[1] + StringTable.Get(2364) + strArray[0];
                                            timeStamp = text + timeStamp;
                                        }

                                    try
                                    {
                                        if (!File.Exists(destinationFolder + realName + StringTable.Get(159) +
                                                         timeStamp + StringTable.Get(3037)))
                                        {
                                            mapiMessage.Save(destinationFolder + realName + StringTable.Get(159) +
                                                timeStamp + StringTable.Get(3037), SaveOptions.DefaultMsg);
                                        }
                                        else
                                        {
                                            // When the name is taken, a counter is added: the
                                            // first free name among name+1, name+2 and so on is
                                            // used.
                                            var num = 1;
                                            while (
                                                File.Exists(destinationFolder + realName + StringTable.Get(159) + timeStamp +
                                                    StringTable.Get(2342) + num +
                                                    StringTable.Get(3046))) num++;

                                            mapiMessage.Save(destinationFolder + realName + StringTable.Get(159) +
                                                timeStamp + StringTable.Get(2342) + num +
                                                StringTable.Get(3046), SaveOptions.DefaultMsg);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // Counted even when the save threw, since that catch is empty,
                                    // so failed saves still use up the cap.
                                    ExportState.SavedCount++;
                                }

                                // Counts every message reached without an exception, whether or
                                // not the filters let it through.
                                ExportState.ProcessedCount++;
                            }
                            catch
                            {
                            }
                    }

                    // The subfolders of the exported folder are not searched.
                    continue;
                }

                // Descends only into folders whose converted path occurs in curFolder and that
                // have subfolders, so branches off that path are never opened.
                if (curFolder.Contains(
                        folderInfo2.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))))
                    if (folderInfo2.HasSubFolders)
                        ExportFolderTree(folderInfo2, folderInfo2.GetSubFolders(), curFolder, destinationFolder, personalStorage);
            }
        }
    }
}
