/*
 * Moves messages from PST files, read through Aspose PersonalStorage, into one of two targets:
 * Notes databases created from a template over COM, or folders in an Exchange mailbox reached
 * through ExportState.ExchangeClient. Both methods read shared ExportState: either the ordered
 * SelectedDates list, where each PST file entry is followed by the folder entries belonging to it,
 * or the single SelectedPath when FilterByDate is set. Copying of each folder is handed to
 * ExportFoldersToNotes or ExportFoldersToExchange. Each run resets ProcessedCount, checks
 * StopRequested and PumpEvents between list entries, and ends by copying TotalMessages into
 * SavedCount, showing a result message and setting ExportCompleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Clients.Exchange;

namespace PstExport
{
	internal partial class PstFolderExporter
	{
		/// <summary>
		/// Exports the selected PST folders into Notes databases created from a template under a
		/// timestamped folder in OutputRoot, then reports completion and opens that folder.
		/// </summary>
		public static void ArchivePstToNotes()
		{
			DateTime now;
			string path = null;
			// ProcessedCount starts at zero for each run, and SavedCount is only set at the very
			// end.
			ExportState.ProcessedCount = 0;
			string basePath = ExportState.OutputRoot;
			// The existence check uses the timestamped name without the trailing string 159, while
			// the directory is created with it. The path below rebuilds the same name from a
			// second DateTime.Now reading.
			if (!Directory.Exists(basePath + StringTable.GetString(162) + DateTime.Now.ToString(StringTable.GetString(181))))
			{
				string createPath = ExportState.OutputRoot;
				now = DateTime.Now;
				Directory.CreateDirectory(createPath + StringTable.GetString(162) + now.ToString(StringTable.GetString(181)) + StringTable.GetString(159));
			}
			string reportBase = ExportState.OutputRoot;
			now = DateTime.Now;
			// path is the parent directory of every database file created below, and it is also
			// the folder opened at the end as reportFolder.
			path = reportBase + StringTable.GetString(162) + now.ToString(StringTable.GetString(181)) + StringTable.GetString(159);
			string reportFolder = path;
			// OutputFolder is a static member, so appending string 397 on the first call changes
			// it for every later call and for the ExportFoldersToNotes calls below. When the
			// string 382 folder already exists, only the files directly inside OutputFolder plus
			// string 397 are deleted. Directory.GetFiles does not recurse, so subdirectories are
			// kept.
			if (!Directory.Exists(OutputFolder + StringTable.GetString(382)))
			{
				Directory.CreateDirectory(OutputFolder + StringTable.GetString(382));
				OutputFolder += StringTable.GetString(397);
			}
			else
			{
				string[] files = Directory.GetFiles(OutputFolder + StringTable.GetString(397));
				foreach (string filePath in files)
				{
					File.Delete(filePath);
				}
			}
			string databaseName = null;
			// The Notes session is a COM object created from the CLSID in string 451. It is
			// initialized before any database directory is opened.
			Domino.NotesSession notesSession = (Domino.NotesSession)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(StringTable.GetString(451))));
			notesSession.Initialize("");
			Domino.NotesDbDirectory notesDbDirectory = null;
			Domino.NotesDatabase notesDatabase = null;
			Domino.NotesDatabase templateDatabase = null;
			notesDbDirectory = notesSession.GetDbDirectory("");
			// Nine template names are tried in a fixed order, and the first OpenDatabase that does
			// not throw supplies templateDatabase. If all nine fail, an error box is shown and the
			// method returns with no database made, after the output folders have already been
			// created or emptied.
			try
			{
				templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(524), true);
			}
			catch
			{
				try
				{
					templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(543), true);
				}
				catch
				{
					try
					{
						templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(564), true);
					}
					catch
					{
						try
						{
							templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(583), true);
						}
						catch
						{
							try
							{
								templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(602), true);
							}
							catch
							{
								try
								{
									templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(623), true);
								}
								catch
								{
									try
									{
										templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(642), true);
									}
									catch
									{
										try
										{
											templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(661), true);
										}
										catch
										{
											try
											{
												templateDatabase = notesDbDirectory.OpenDatabase(StringTable.GetString(682), true);
											}
											catch
											{
												MessageBox.Show(StringTable.GetString(701), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
												return;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// An entry containing string 159 names a PST file, and every following entry without
			// it is a folder in that PST. A folder entry that comes before any PST entry finds
			// personalStorage still null and throws.
			if (!ExportState.FilterByDate)
			{
				PersonalStorage personalStorage = null;
				// With DatabasePerPst off, one database named from string 810 and the current time
				// receives every PST in the list.
				if (!ExportState.DatabasePerPst)
				{
					now = DateTime.Now;
					databaseName = StringTable.GetString(810) + now.ToString(StringTable.GetString(839));
					notesDatabase = templateDatabase.CreateFromTemplate("", path + databaseName + StringTable.GetString(878), true, 0);
					notesDatabase.Title = StringTable.GetString(887);
					notesDatabase.GrantAccess(StringTable.GetString(904), Domino.ACLLEVEL.ACLLEVEL_READER);
					// The new database is reopened by its path. That handle, not the one returned
					// by CreateFromTemplate, is what ExportFoldersToNotes receives.
					notesDatabase = notesDbDirectory.OpenDatabase(path + databaseName + StringTable.GetString(878), true);
				}
				foreach (string item in ExportState.SelectedDates)
				{
					if (ExportState.StopRequested)
					{
						break;
					}
					// While PumpEvents stays true, the loop spins on Application.DoEvents, holding
					// the export at this entry until the flag is cleared.
					while (ExportState.PumpEvents)
					{
						Application.DoEvents();
					}
					if (item.Contains(StringTable.GetString(159)))
					{
						// pstName is the text after the last string 159, cut at the last string
						// 222. If string 222 is absent, LastIndexOf returns -1 and Substring
						// throws.
						string pstName = item.Substring(item.LastIndexOf(StringTable.GetString(159)) + 1);
						pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
						ExportState.CurrentPstName = pstName + StringTable.GetString(225);
						// Per-PST mode creates, titles, grants access on and reopens a new
						// database for each PST entry. That database replaces notesDatabase for
						// the folder entries that follow.
						if (ExportState.DatabasePerPst)
						{
							databaseName = pstName;
							notesDatabase = templateDatabase.CreateFromTemplate("", path + databaseName + StringTable.GetString(878), true, 0);
							notesDatabase.Title = StringTable.GetString(887);
							notesDatabase.GrantAccess(StringTable.GetString(904), Domino.ACLLEVEL.ACLLEVEL_READER);
							notesDatabase = notesDbDirectory.OpenDatabase(path + databaseName + StringTable.GetString(878), true);
						}
						// The previous PST is disposed before the next one opens, so at most one
						// PersonalStorage is held at a time.
						personalStorage?.Dispose();
						personalStorage = PersonalStorage.FromFile(item);
					}
					else
					{
						FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
						// Folder entries containing string 234 or string 414 are skipped. All
						// others go to ExportFoldersToNotes with the current PST, session,
						// database and template.
						if (!item.Contains(StringTable.GetString(234)))
						{
							if (!item.Contains(StringTable.GetString(414)))
							{
								ExportFoldersToNotes(personalStorage.RootFolder, subFolders, item, path, personalStorage, notesSession, notesDatabase, OutputFolder, templateDatabase, databaseName);
							}
						}
					}
				}
				// Disposes the last PST opened. If the loop broke on StopRequested, this is the
				// PST that was being processed at that moment.
				personalStorage?.Dispose();
			}
			else
			{
				// SelectedPath is split at the first string 156 into the PST path and the folder
				// path. Without string 156, Substring throws.
				string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.GetString(156)));
				string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.GetString(156)) + 1);
				string pstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.GetString(159)) + 1);
				pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
				ExportState.CurrentPstName = pstName + StringTable.GetString(225);
				PersonalStorage personalStorage = PersonalStorage.FromFile(pstPath);
				FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
				// This branch creates exactly one database, named after the PST in per-PST mode or
				// from string 810 and the current time otherwise. Like the others, it is reopened
				// by its path.
				if (ExportState.DatabasePerPst)
				{
					databaseName = pstName;
				}
				else
				{
					now = DateTime.Now;
					databaseName = StringTable.GetString(810) + now.ToString(StringTable.GetString(839));
				}
				notesDatabase = templateDatabase.CreateFromTemplate("", path + databaseName + StringTable.GetString(878), true, 0);
				notesDatabase.Title = StringTable.GetString(887);
				notesDatabase.GrantAccess(StringTable.GetString(904), Domino.ACLLEVEL.ACLLEVEL_READER);
				notesDatabase = notesDbDirectory.OpenDatabase(path + databaseName + StringTable.GetString(878), true);
				// The same string 234 and string 414 filters apply to the single folder path.
				if (!folderPath.Contains(StringTable.GetString(234)))
				{
					if (!folderPath.Contains(StringTable.GetString(414)))
					{
						ExportFoldersToNotes(personalStorage.RootFolder, subFolders, folderPath, path, personalStorage, notesSession, notesDatabase, OutputFolder, templateDatabase, databaseName);
					}
				}
				personalStorage.Dispose();
			}
			// SavedCount is set to TotalMessages whether the run finished or was stopped. Only the
			// message differs: string 249 after a stop, string 288 otherwise.
			ExportState.SavedCount = ExportState.TotalMessages;
			if (ExportState.StopRequested)
			{
				MessageBox.Show(StringTable.GetString(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(StringTable.GetString(288), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			ExportState.ExportCompleted = true;
			// reportFolder is the path built at the start, and it is opened with string 357 only
			// when that directory exists.
			if (Directory.Exists(reportFolder))
			{
				Process.Start(StringTable.GetString(357), reportFolder);
			}
		}

		/// <summary>
		/// Copies the selected PST folders into the Exchange mailbox held by
		/// ExportState.ExchangeClient. Each folder is exported against the root-level mailbox
		/// folder whose display name equals its PST name. It walks SelectedDates or SelectedPath in
		/// the same way as ArchivePstToNotes, but it creates no local directories and opens nothing
		/// when done.
		/// </summary>
		public static void ImportPstToExchange()
		{
			ExportState.ProcessedCount = 0;
			if (!ExportState.FilterByDate)
			{
				PersonalStorage personalStorage = null;
				string pstName = null;
				foreach (string item in ExportState.SelectedDates)
				{
					if (ExportState.StopRequested)
					{
						break;
					}
					while (ExportState.PumpEvents)
					{
						Application.DoEvents();
					}
					// As in the Notes export, a PST entry sets pstName and personalStorage for every
					// folder entry that follows it until the next PST entry.
					if (item.Contains(StringTable.GetString(159)))
					{
						pstName = item.Substring(item.LastIndexOf(StringTable.GetString(159)) + 1);
						pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
						ExportState.CurrentPstName = pstName + StringTable.GetString(225);
						personalStorage?.Dispose();
						personalStorage = PersonalStorage.FromFile(item);
						// Any exception from CreateFolder is swallowed. The later DisplayName
						// lookup finds the folder whether this call created it or it already
						// existed.
						try
						{
							ExportState.ExchangeClient.CreateFolder(ExportState.ExchangeClient.MailboxInfo.RootUri, pstName);
						}
						catch
						{
						}
					}
					else
					{
						// The mailbox root is listed again for every folder entry. Each subfolder
						// whose DisplayName equals pstName gets its own ExportFoldersToExchange
						// call, so with no match the entry is skipped silently, and with two
						// matches it is exported twice. Unlike the Notes export, no folder entries
						// are filtered out.
						FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
						ExchangeFolderInfoCollection exchangeFolderInfoCollection = ExportState.ExchangeClient.ListSubFolders(ExportState.ExchangeClient.MailboxInfo.RootUri);
						foreach (ExchangeFolderInfo exchangeFolderInfo in exchangeFolderInfoCollection)
						{
							if (exchangeFolderInfo.DisplayName == pstName)
							{
								ExportFoldersToExchange(personalStorage.RootFolder, subFolders, item, exchangeFolderInfo, personalStorage, OutputFolder);
							}
						}
					}
				}
				// Disposes the last PST opened, including the one in use when a stop broke the
				// loop.
				personalStorage?.Dispose();
			}
			else
			{
				string path = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.GetString(156)));
				string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.GetString(156)) + 1);
				string pstName = path.Substring(path.LastIndexOf(StringTable.GetString(159)) + 1);
				pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.GetString(222)));
				ExportState.CurrentPstName = pstName + StringTable.GetString(225);
				// Here the mailbox folder is created before the PST file is opened, and any
				// exception is swallowed as in the list branch.
				try
				{
					ExportState.ExchangeClient.CreateFolder(ExportState.ExchangeClient.MailboxInfo.RootUri, pstName);
				}
				catch
				{
				}
				PersonalStorage personalStorage = PersonalStorage.FromFile(path);
				FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
				ExchangeFolderInfoCollection exchangeFolderInfoCollection = ExportState.ExchangeClient.ListSubFolders(ExportState.ExchangeClient.MailboxInfo.RootUri);
				foreach (ExchangeFolderInfo exchangeFolderInfo in exchangeFolderInfoCollection)
				{
					if (exchangeFolderInfo.DisplayName == pstName)
					{
						ExportFoldersToExchange(personalStorage.RootFolder, subFolders, folderPath, exchangeFolderInfo, personalStorage, OutputFolder);
					}
				}
				personalStorage.Dispose();
			}
			// Completion matches the Notes export, except that the success message is string 919.
			ExportState.SavedCount = ExportState.TotalMessages;
			if (ExportState.StopRequested)
			{
				MessageBox.Show(StringTable.GetString(249), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(StringTable.GetString(919), ExportState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			ExportState.ExportCompleted = true;
		}
	}
}
