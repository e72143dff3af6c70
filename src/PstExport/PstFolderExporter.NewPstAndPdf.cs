/*
 * Exports chosen PST data in two ways: MergeIntoNewPst copies folders into new Unicode PST files
 * through ImportContacts, and ExportPstFilesToPdf hands folders to ExportFoldersToPdf. Both build
 * a dated export directory under AppState.OutputRoot. When FilterByDate is false they walk
 * AppState.SelectedDates, where a file entry opens a source PST and each following folder entry is
 * processed against it. Otherwise they split AppState.SelectedPath into one PST path and one
 * folder path. Both check StopRequested and PumpEvents between entries, dispose the open storages,
 * show a finish message and open the export directory.
 */
namespace PstExport
{
	internal partial class PstFolderExporter
	{
		/// <summary>
		/// AppState must already be filled. Entry order matters, because each folder entry is
		/// imported into whichever source and target pair the latest file entry opened; an empty
		/// list produces only the directory and the finish message.
		/// </summary>
		public static void MergeIntoNewPst()
		{
			System.DateTime dateTime = System.DateTime.Now;
			string outputPath = null;
			AppState.ProcessedCount = 0;
			string outputRoot = AppState.OutputRoot;
			// CreateDirectory builds every missing level of the nested path in one call.
			if (!System.IO.Directory.Exists(string.Concat(new string[]
			{
				outputRoot,
				StringTable.Get(162),
				dateTime.ToString(StringTable.Get(181))
			})))
			{
				string[] newFolderParts = new string[6];
				newFolderParts[0] = AppState.OutputRoot;
				newFolderParts[1] = StringTable.Get(162);
				newFolderParts[2] = System.DateTime.Now.ToString(StringTable.Get(181));
				newFolderParts[3] = StringTable.Get(159);
				newFolderParts[4] = AppState.ExportName;
				newFolderParts[5] = StringTable.Get(159);
				System.IO.Directory.CreateDirectory(string.Concat(newFolderParts));
			}
			// The same six parts are joined again, so outputPath ends with the
			// StringTable.Get(159) separator and file names can be appended directly.
			string[] pathParts = new string[6];
			pathParts[0] = AppState.OutputRoot;
			pathParts[1] = StringTable.Get(162);
			pathParts[2] = System.DateTime.Now.ToString(StringTable.Get(181));
			pathParts[3] = StringTable.Get(159);
			pathParts[4] = AppState.ExportName;
			pathParts[5] = StringTable.Get(159);
			outputPath = string.Concat(pathParts);
			// This keeps the dated export directory before outputPath is extended per file. It is
			// the directory opened at the end.
			string outputDirectory = outputPath;
			Aspose.Email.Storage.Pst.PersonalStorage sourcePst = null;
			Aspose.Email.Storage.Pst.PersonalStorage targetPst = null;
			if (!AppState.FilterByDate)
			{
				using (System.Collections.Generic.List<string>.Enumerator enumerator = AppState.SelectedDates.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string entry = enumerator.Current;
						// Stopping is checked only between entries, so an ImportContacts call
						// already running finishes first.
						if (AppState.StopRequested)
						{
							break;
						}
						// While PumpEvents stays true this spins on DoEvents, holding the export
						// at this entry while the form keeps handling input; another handler must
						// clear the flag before the loop continues.
						while (AppState.PumpEvents)
						{
							System.Windows.Forms.Application.DoEvents();
						}
						// An entry holding the StringTable.Get(159) separator is treated as a PST
						// file path, and the text after its last separator becomes the current
						// file name.
						if (entry.Contains(StringTable.Get(159)))
						{
							string fileName = entry.Substring(entry.LastIndexOf(StringTable.Get(159)) + 1);
							AppState.CurrentFileName = fileName;
							// The previous pair is disposed before a new one is opened, so each
							// source file gets its own target and no earlier handle stays open.
							if (targetPst != null)
							{
								targetPst.Dispose();
							}
							if (sourcePst != null)
							{
								sourcePst.Dispose();
							}
							sourcePst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(entry);
							// The target name is the source name cut at its last
							// StringTable.Get(222) plus StringTable.Get(225), placed directly in
							// the export directory; if that text is absent, LastIndexOf returns -1
							// and Substring throws.
							targetPst = Aspose.Email.Storage.Pst.PersonalStorage.Create(outputPath + fileName.Substring(0, fileName.LastIndexOf(StringTable.Get(222))) + StringTable.Get(225), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
						}
						else if (entry.Contains(StringTable.Get(234)))
						{
							// Folder entries are resolved against the source opened by the latest
							// file entry and written into its target.
							Aspose.Email.Storage.Pst.FolderInfoCollection subFolders = sourcePst.RootFolder.GetSubFolders();
							PstFolderExporter.ImportContacts(sourcePst.RootFolder, subFolders, entry, outputPath, sourcePst, targetPst);
						}
					}
				}
			}
			else
			{
				// SelectedPath is split at its first StringTable.Get(156): for P, separator, F,
				// pstPath is P and folderPath is F, the +1 skipping exactly one character; if the
				// separator is missing, Substring(0, -1) throws.
				string pstPath = AppState.SelectedPath.Substring(0, AppState.SelectedPath.IndexOf(StringTable.Get(156)));
				string folderPath = AppState.SelectedPath.Substring(AppState.SelectedPath.IndexOf(StringTable.Get(156)) + 1);
				string pstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.Get(159)) + 1);
				pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.Get(222)));
				AppState.CurrentFileName = pstName + StringTable.Get(225);
				// Unlike the list branch, the target here sits in its own subdirectory named after
				// the PST.
				System.IO.Directory.CreateDirectory(outputPath + pstName);
				outputPath = outputPath + pstName + StringTable.Get(159);
				sourcePst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(pstPath);
				Aspose.Email.Storage.Pst.FolderInfoCollection selectedSubFolders = sourcePst.RootFolder.GetSubFolders();
				// A target is created only when folderPath contains StringTable.Get(234);
				// otherwise the source is opened and closed with nothing written.
				if (folderPath.Contains(StringTable.Get(234)))
				{
					targetPst = Aspose.Email.Storage.Pst.PersonalStorage.Create(outputPath + pstName + StringTable.Get(225), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
					PstFolderExporter.ImportContacts(sourcePst.RootFolder, selectedSubFolders, folderPath, outputPath, sourcePst, targetPst);
				}
			}
			// This runs after a stop as well, closing whichever pair is still open.
			if (targetPst != null)
			{
				targetPst.Dispose();
			}
			if (sourcePst != null)
			{
				sourcePst.Dispose();
			}
			// SavedCount takes TotalMessages whether the run finished or was stopped.
			AppState.SavedCount = AppState.TotalMessages;
			// Both message boxes are modal, so the flag and folder opening below wait until the
			// user closes the box.
			if (AppState.StopRequested)
			{
				System.Windows.Forms.MessageBox.Show(StringTable.Get(249), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(StringTable.Get(288), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			AppState.ExportCompleted = true;
			if (System.IO.Directory.Exists(outputDirectory))
			{
				// Starts the program named by StringTable.Get(357) with the export directory as
				// its argument, and only when that directory exists.
				System.Diagnostics.Process.Start(StringTable.Get(357), outputDirectory);
			}
		}

		/// <summary>
		/// Same entry walk and directory layout as MergeIntoNewPst, but no PST is written; each
		/// folder goes to ExportFoldersToPdf together with PstFolderExporter.OutputFolder.
		/// </summary>
		public static void ExportPstFilesToPdf()
		{
			System.DateTime dateTime = System.DateTime.Now;
			string outputPath = null;
			string outputRoot = AppState.OutputRoot;
			if (!System.IO.Directory.Exists(string.Concat(new string[]
			{
				outputRoot,
				StringTable.Get(162),
				dateTime.ToString(StringTable.Get(181))
			})))
			{
				string[] newFolderParts = new string[6];
				newFolderParts[0] = AppState.OutputRoot;
				newFolderParts[1] = StringTable.Get(162);
				newFolderParts[2] = System.DateTime.Now.ToString(StringTable.Get(181));
				newFolderParts[3] = StringTable.Get(159);
				newFolderParts[4] = AppState.ExportName;
				newFolderParts[5] = StringTable.Get(159);
				System.IO.Directory.CreateDirectory(string.Concat(newFolderParts));
			}
			string[] pathParts = new string[6];
			pathParts[0] = AppState.OutputRoot;
			pathParts[1] = StringTable.Get(162);
			pathParts[2] = System.DateTime.Now.ToString(StringTable.Get(181));
			pathParts[3] = StringTable.Get(159);
			pathParts[4] = AppState.ExportName;
			pathParts[5] = StringTable.Get(159);
			outputPath = string.Concat(pathParts);
			string outputDirectory = outputPath;
			// OutputFolder is a shared static field, extended in place by StringTable.Get(397) in
			// both branches, so later code in this class sees the extended value.
			if (System.IO.Directory.Exists(PstFolderExporter.OutputFolder + StringTable.Get(382)))
			{
				PstFolderExporter.OutputFolder += StringTable.Get(397);
				// GetFiles lists only the top level, so subdirectories stay; each delete failure
				// is swallowed so one locked file does not stop the export.
				string[] files = System.IO.Directory.GetFiles(PstFolderExporter.OutputFolder);
				for (int i = 0; i < files.Length; i++)
				{
					string path = files[i];
					try
					{
						System.IO.File.Delete(path);
					}
					catch
					{
					}
				}
			}
			else
			{
				System.IO.Directory.CreateDirectory(PstFolderExporter.OutputFolder + StringTable.Get(382));
				PstFolderExporter.OutputFolder += StringTable.Get(397);
			}
			// The counter is reset only after the working folder is prepared.
			AppState.ProcessedCount = 0;
			if (!AppState.FilterByDate)
			{
				Aspose.Email.Storage.Pst.PersonalStorage sourcePst = null;
				string targetDirectory = null;
				using (System.Collections.Generic.List<string>.Enumerator enumerator = AppState.SelectedDates.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string entry = enumerator.Current;
						if (AppState.StopRequested)
						{
							break;
						}
						while (AppState.PumpEvents)
						{
							System.Windows.Forms.Application.DoEvents();
						}
						// This is a folder entry. sourcePst is still null if no file entry
						// came before it, and the call then throws NullReferenceException.
						if (!entry.Contains(StringTable.Get(159)))
						{
							Aspose.Email.Storage.Pst.FolderInfoCollection subFolders = sourcePst.RootFolder.GetSubFolders();
							PstFolderExporter.ExportFoldersToPdf(sourcePst.RootFolder, subFolders, entry, targetDirectory, sourcePst, PstFolderExporter.OutputFolder);
						}
						else
						{
							// Any entry holding the separator counts as a file here; its name is
							// cut before the last StringTable.Get(222) and a subdirectory of that
							// name is created.
							string pstName = entry.Substring(entry.LastIndexOf(StringTable.Get(159)) + 1);
							pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.Get(222)));
							AppState.CurrentFileName = pstName + StringTable.Get(225);
							System.IO.Directory.CreateDirectory(outputPath + pstName);
							// targetDirectory is the per-source-file subdirectory that later folder
							// entries export into.
							targetDirectory = outputPath + pstName + StringTable.Get(159);
							// Only the previous source needs disposing, since this branch opens
							// nothing for writing.
							if (sourcePst != null)
							{
								sourcePst.Dispose();
							}
							sourcePst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(entry);
						}
					}
				}
				// The last source opened is closed here, also after a stop.
				if (sourcePst != null)
				{
					sourcePst.Dispose();
				}
			}
			else
			{
				string pstPath = AppState.SelectedPath.Substring(0, AppState.SelectedPath.IndexOf(StringTable.Get(156)));
				string folderPath = AppState.SelectedPath.Substring(AppState.SelectedPath.IndexOf(StringTable.Get(156)) + 1);
				string selectedPstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.Get(159)) + 1);
				selectedPstName = selectedPstName.Substring(0, selectedPstName.LastIndexOf(StringTable.Get(222)));
				AppState.CurrentFileName = selectedPstName + StringTable.Get(225);
				System.IO.Directory.CreateDirectory(outputPath + selectedPstName);
				outputPath = outputPath + selectedPstName + StringTable.Get(159);
				Aspose.Email.Storage.Pst.PersonalStorage selectedPst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(pstPath);
				Aspose.Email.Storage.Pst.FolderInfoCollection selectedSubFolders = selectedPst.RootFolder.GetSubFolders();
				// The extended outputPath inside the PST subdirectory is the target, while
				// outputDirectory still holds the dated directory opened at the end.
				PstFolderExporter.ExportFoldersToPdf(selectedPst.RootFolder, selectedSubFolders, folderPath, outputPath, selectedPst, PstFolderExporter.OutputFolder);
				selectedPst.Dispose();
			}
			// As in MergeIntoNewPst, SavedCount takes TotalMessages on both finished and stopped
			// runs.
			AppState.SavedCount = AppState.TotalMessages;
			if (AppState.StopRequested)
			{
				System.Windows.Forms.MessageBox.Show(StringTable.Get(249), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(StringTable.Get(288), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			AppState.ExportCompleted = true;
			if (System.IO.Directory.Exists(outputDirectory))
			{
				System.Diagnostics.Process.Start(StringTable.Get(357), outputDirectory);
			}
		}
	}
}
