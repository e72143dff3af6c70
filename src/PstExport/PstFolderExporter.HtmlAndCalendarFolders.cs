/*
 * Walks a PST folder tree to find the one folder whose full path, after a separator swap, equals
 * the selected path, and writes that folder's items to disk: mail as HTML files in one method,
 * calendar items as ICS files in the other. Both methods recurse only into folders whose converted
 * path is contained in the selected path, so the search narrows toward the target. They share
 * control and progress through ExportState: StopRequested ends the loops, PumpEvents holds them in
 * Application.DoEvents, and TotalMessages, SavedCount and ProcessedCount track progress. Items are
 * read in pages of 100, and with LimitEnabled at most 20 are saved per exported folder.
 */
using System;
using System.IO;
using Aspose.Email;
using Aspose.Email.Calendar;
using Aspose.Email.Storage.Pst;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using BelviVel;
namespace PstExport {
	partial class PstFolderExporter
	{
		/// <summary>
		/// The exported folder is fetched again from parentFolder by display name, so parentFolder
		/// must be the folder that contains the entries of folders.
		/// </summary>
		public static void ExportFolderMessages(FolderInfo parentFolder, FolderInfoCollection folders, String selectedPath, String outputRoot, PersonalStorage storage)
		{
			foreach (FolderInfo folder in folders)
			{
				if (ExportState.StopRequested)
				{
					break;
				}
				// Spins while PumpEvents stays set, still handling window messages, so the UI
				// stays responsive and a pause holds the export here.
				while (ExportState.PumpEvents)
				{
					Application.DoEvents();
				}
				// Only an exact match is exported; a folder whose path is merely part of
				// selectedPath leads to the recursion below.
				if (selectedPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
				{
					FolderInfo subFolder = parentFolder.GetSubFolder(folder.DisplayName);
					// Counters are reset per exported folder, so the 20-item limit and progress
					// figures apply to this folder alone.
					ExportState.TotalMessages = 0;
					ExportState.SavedCount = 0;
					ExportState.CurrentFolderName = subFolder.DisplayName;
					String folderPath = selectedPath.Replace(StringTable.Get(2339), "");
					// Twelve table strings are removed in turn; if one Replace throws, the path
					// keeps whatever removals were already done.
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
						} catch {}
					}
					// Creates any missing parent directories and does nothing if the directory
					// exists.
					Directory.CreateDirectory(outputRoot + folderPath);
					Int32 contentCount = subFolder.ContentCount;
					ExportState.TotalMessages = contentCount;
					// Pages of 100: with ContentCount 250 the offsets are 0, 100 and 200, giving
					// three GetContents calls; the stop and limit checks run only between pages.
					for (Int32 offset = 0; !ExportState.StopRequested && (!ExportState.LimitEnabled || ExportState.SavedCount < 20) && offset < contentCount; offset += 100)
					{
						MessageInfoCollection messageInfos = subFolder.GetContents(offset, 100);
						foreach (MessageInfo messageInfo in messageInfos)
						{
							try
							{
								if (!ExportState.StopRequested)
								{
									while (ExportState.PumpEvents)
									{
										Application.DoEvents();
									}
									// Repeats the limit check per item, because the loop condition
									// above is only tested before each page.
									if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
									{
										break;
									}
									MapiMessage message = storage.ExtractMessage(messageInfo);
									bool include = false;
									// Dates are compared as strings against
									// ClientSubmitTime.ToString(), so a match depends on the
									// culture's date format; duplicate entries in SelectedDates
									// change nothing.
									if (!ExportState.FilterByDate)
									{
										include = true;
									}
									else
									{
										foreach (String selectedDate in ExportState.SelectedDates)
										{
											if (selectedDate == message.ClientSubmitTime.ToString())
											{
												include = true;
											}
										}
									}
									bool inRange = true;
									// The range check runs after the list check and can only
									// exclude a message, never include one.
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
										String dateText = message.DeliveryTime.ToString();
										// If the cut string is absent, IndexOf gives -1 and
										// Substring throws; the outer catch then skips the message
										// without counting it in ProcessedCount.
										String datePart = dateText.Substring(0, message.DeliveryTime.ToString().IndexOf(StringTable.Get(2361)));
										String[] dateParts;
										// Every naming pattern indexes three parts, so a date that
										// splits into fewer parts throws and the message is
										// skipped.
										if (datePart.Contains(StringTable.Get(2364)))
										{
											dateParts = datePart.Split('-');
										} else {
											dateParts = datePart.Split('/', '.');
										}
										String fileName = message.Subject.clean();
										String senderName = (message.SenderName ?? "").clean();
										// Each pattern joins the date parts p0, p1, p2 in a fixed
										// order with the same separator, for example p2, p1, p0 in
										// the second branch, then places them before or after the
										// subject, some with the sender name; an unmatched pattern
										// leaves the bare subject.
										if (ExportState.FileNamePattern != StringTable.Get(2367))
										{
											if (ExportState.FileNamePattern == StringTable.Get(2382))
											{
												dateText = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
												fileName += dateText;
											}
											else if (ExportState.FileNamePattern == StringTable.Get(2443))
											{
												dateText = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
												fileName = senderName + fileName + dateText;
											}
											else if (ExportState.FileNamePattern == StringTable.Get(2518))
											{
												dateText = dateParts[0] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[2];
												fileName = dateText + senderName + fileName;
											}
											else if (ExportState.FileNamePattern == StringTable.Get(2593))
											{
												dateText = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
												fileName = dateText + senderName + fileName;
											}
											else if (ExportState.FileNamePattern == StringTable.Get(2668))
											{
												dateText = dateParts[1] + StringTable.Get(2364) + dateParts[0] + StringTable.Get(2364) + dateParts[2];
												fileName = dateText + senderName + fileName;
											}
											else if (ExportState.FileNamePattern == StringTable.Get(2743))
											{
												dateText = dateParts[2] + StringTable.Get(2364) + dateParts[1] + StringTable.Get(2364) + dateParts[0];
												fileName = dateText + fileName;
											}
										}
										try
										{
											// If the plain name is taken, numbered names are tried
											// from 1 upward: when the plain name and copy 1 both
											// exist, the message is saved as copy 2.
											if (!File.Exists(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(1775)))
											{
												message.Save(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(1775), SaveOptions.DefaultHtml);
											} else {
												Int32 copyNumber = 1;
												while (File.Exists(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(2342) + copyNumber + StringTable.Get(2345)))
												{
													copyNumber++;
												}
												message.Save(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(2342) + copyNumber + StringTable.Get(2345), SaveOptions.DefaultHtml);
											}
										} catch {}
										// Save errors are swallowed above, so this counts failed
										// saves too, and they still use up the 20-item limit.
										ExportState.SavedCount++;
									}
									// Counts every item examined, included or not, and is not
									// reset between folders.
									ExportState.ProcessedCount++;
								} else {
									break;
								}
							} catch {}
						}
					}
					// After the target is exported its children are not searched; the loop moves
					// to the next sibling.
					continue;
				}
				// Ancestors of the target have paths contained in selectedPath, so only they are
				// descended into.
				if (selectedPath.Contains(folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))))
				{
					if (folder.HasSubFolders)
					{
						ExportFolderMessages(folder, folder.GetSubFolders(), selectedPath, outputRoot, storage);
					}
				}
			}
		}
		/// <summary>
		/// Mirrors the message export for calendar items, with these differences: the selected path
		/// is not stripped before use, the date filter uses StartDate, there is no date-range
		/// check, file names come from the subject alone, and a failed save is caught only by the
		/// per-item catch, so it skips both counters.
		/// </summary>
		public static void ExportFolderCalendars(FolderInfo parentFolder, FolderInfoCollection folders, String selectedPath, String outputRoot, PersonalStorage storage)
		{
			foreach (FolderInfo folder in folders)
			{
				if (ExportState.StopRequested)
				{
					break;
				}
				while (ExportState.PumpEvents)
				{
					Application.DoEvents();
				}
				if (selectedPath == "" + folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156)))
				{
					FolderInfo subFolder = parentFolder.GetSubFolder(folder.DisplayName);
					String folderPath = selectedPath;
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
							// A path emptied by sanitizing skips the folder before its counters
							// are reset or any directory is made.
							if (folderPath.Length == 0)
							{
								continue;
							}
						} catch {}
					}
					ExportState.TotalMessages = 0;
					ExportState.SavedCount = 0;
					ExportState.CurrentFolderName = subFolder.DisplayName;
					Directory.CreateDirectory(outputRoot + folderPath);
					Int32 contentCount = subFolder.ContentCount;
					ExportState.TotalMessages = contentCount;
					for (Int32 offset = 0; !ExportState.StopRequested && (!ExportState.LimitEnabled || ExportState.SavedCount < 20) && offset < contentCount; offset += 100)
					{
						MessageInfoCollection messageInfos = subFolder.GetContents(offset, 100);
						foreach (MessageInfo messageInfo in messageInfos)
						{
							try
							{
								if (!ExportState.StopRequested)
								{
									while (ExportState.PumpEvents)
									{
										Application.DoEvents();
									}
									if (ExportState.LimitEnabled && ExportState.SavedCount >= 20)
									{
										break;
									}
									// An item that is not a calendar fails the cast, and the catch
									// below skips it without counting it.
									MapiCalendar calendar = (MapiCalendar) storage.ExtractMessage(messageInfo).ToMapiMessageItem();
									bool include = false;
									if (!ExportState.FilterByDate)
									{
										include = true;
									}
									else
									{
										foreach (String selectedDate in ExportState.SelectedDates)
										{
											// Compares against StartDate.ToString(), so a match
											// depends on the same culture formatting as the mail
											// filter.
											if (selectedDate == calendar.StartDate.ToString())
											{
												include = true;
											}
										}
									}
									if (include)
									{
										String fileName = calendar.Subject.clean();
										if (!File.Exists(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(2986)))
										{
											calendar.Save(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(2986), AppointmentSaveFormat.Ics);
										} else {
											// Same numbered-name search as for mail, but with its
											// own extension strings.
											Int32 copyNumber = 1;
											while (File.Exists(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(2342) + copyNumber + StringTable.Get(2995)))
											{
												copyNumber++;
											}
											calendar.Save(outputRoot + folderPath + StringTable.Get(159) + fileName + StringTable.Get(2342) + copyNumber + StringTable.Get(2995), AppointmentSaveFormat.Ics);
										}
										ExportState.SavedCount++;
									}
									ExportState.ProcessedCount++;
								} else {
									break;
								}
							} catch {}
						}
					}
					continue;
				}
				// Same narrowing rule as for mail: recursion happens only into folders with
				// children whose path is contained in selectedPath.
				if (selectedPath.Contains(folder.RetrieveFullPath().Replace(StringTable.Get(159), StringTable.Get(156))) && folder.HasSubFolders)
				{
					ExportFolderCalendars(folder, folder.GetSubFolders(), selectedPath, outputRoot, storage);
				}
			}
		}
	}
}
