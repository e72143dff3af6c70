namespace PstExport
{
	internal partial class PstFolderExporter
	{
		public static void MergeIntoNewPst()
		{
			System.DateTime dateTime = System.DateTime.Now;
			string text = null;
			AppState.ProcessedCount = 0;
			string outputRoot = AppState.OutputRoot;
			string text2 = StringTable.Get(162);
			if (!System.IO.Directory.Exists(string.Concat(new string[]
			{
				outputRoot,
				text2,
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
			text = string.Concat(pathParts);
			// This keeps the dated export directory before text is extended per file. It is the
			// directory opened at the end.
			string text3 = text;
			Aspose.Email.Storage.Pst.PersonalStorage personalStorage = null;
			Aspose.Email.Storage.Pst.PersonalStorage personalStorage2 = null;
			// SelectedDates is read in order. An entry containing StringTable.Get(159) opens a
			// source data file. Any later entry without it is a folder of that most recently
			// opened file, so a file entry must come before its folders.
			if (!AppState.FilterByDate)
			{
				using (System.Collections.Generic.List<string>.Enumerator enumerator = AppState.SelectedDates.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						if (AppState.StopRequested)
						{
							break;
						}
						// This loop is the pause. While PumpEvents stays true it keeps pumping
						// Windows messages so the UI can clear the flag, and nothing else runs. A
						// stop request is seen only between entries.
						while (AppState.PumpEvents)
						{
							System.Windows.Forms.Application.DoEvents();
						}
						if (current.Contains(StringTable.Get(159)))
						{
							string text4 = current.Substring(current.LastIndexOf(StringTable.Get(159)) + 1);
							AppState.CurrentFileName = text4;
							// The previous source and target are disposed before the next pair
							// opens, so only one pair is ever open at a time.
							if (personalStorage2 != null)
							{
								personalStorage2.Dispose();
							}
							if (personalStorage != null)
							{
								personalStorage.Dispose();
							}
							personalStorage = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(current);
							// The target file is named after the source file name up to its last
							// StringTable.Get(222), plus StringTable.Get(225), in Unicode format.
							personalStorage2 = Aspose.Email.Storage.Pst.PersonalStorage.Create(text + text4.Substring(0, text4.LastIndexOf(StringTable.Get(222))) + StringTable.Get(225), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
						}
						else if (current.Contains(StringTable.Get(234)))
						{
							Aspose.Email.Storage.Pst.FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
							PstFolderExporter.ImportContacts(personalStorage.RootFolder, subFolders, current, text, personalStorage, personalStorage2);
						}
					}
				}
			}
			else
			{
				// SelectedPath is split at the first StringTable.Get(156). The part before it is
				// the data file path, and the part after it is the folder. If the separator is
				// absent, IndexOf returns -1 and the first Substring throws.
				string text5 = AppState.SelectedPath.Substring(0, AppState.SelectedPath.IndexOf(StringTable.Get(156)));
				string text6 = AppState.SelectedPath.Substring(AppState.SelectedPath.IndexOf(StringTable.Get(156)) + 1);
				string text7 = text5.Substring(text5.LastIndexOf(StringTable.Get(159)) + 1);
				text7 = text7.Substring(0, text7.LastIndexOf(StringTable.Get(222)));
				AppState.CurrentFileName = text7 + StringTable.Get(225);
				System.IO.Directory.CreateDirectory(text + text7);
				text = text + text7 + StringTable.Get(159);
				personalStorage = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(text5);
				Aspose.Email.Storage.Pst.FolderInfoCollection subFolders2 = personalStorage.RootFolder.GetSubFolders();
				// In this branch only a contact folder selection creates a target file. Otherwise
				// just the subdirectory is made.
				if (text6.Contains(StringTable.Get(234)))
				{
					personalStorage2 = Aspose.Email.Storage.Pst.PersonalStorage.Create(text + text7 + StringTable.Get(225), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
					PstFolderExporter.ImportContacts(personalStorage.RootFolder, subFolders2, text6, text, personalStorage, personalStorage2);
				}
			}
			// The pair left open by the loop, or by an early stop, is released here.
			if (personalStorage2 != null)
			{
				personalStorage2.Dispose();
			}
			if (personalStorage != null)
			{
				personalStorage.Dispose();
			}
			// SavedCount is set to TotalMessages whether or not the run was stopped.
			AppState.SavedCount = AppState.TotalMessages;
			if (AppState.StopRequested)
			{
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(StringTable.Get(249), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			else
			{
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(StringTable.Get(288), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			// The message box is modal, so ExportCompleted becomes true only after the user
			// dismisses it.
			AppState.ExportCompleted = true;
			if (System.IO.Directory.Exists(text3))
			{
				System.Diagnostics.Process.Start(StringTable.Get(357), text3);
			}
		}

		public static void ExportPstFilesToPdf()
		{
			System.DateTime dateTime = System.DateTime.Now;
			string text = null;
			string outputRoot = AppState.OutputRoot;
			string text2 = StringTable.Get(162);
			if (!System.IO.Directory.Exists(string.Concat(new string[]
			{
				outputRoot,
				text2,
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
			text = string.Concat(pathParts);
			string text3 = text;
			// If the StringTable.Get(382) subdirectory already exists, the top-level files under
			// OutputFolder plus StringTable.Get(397) are cleared. Otherwise the subdirectory is
			// created. Either way OutputFolder gains the StringTable.Get(397) suffix.
			if (System.IO.Directory.Exists(PstFolderExporter.OutputFolder + StringTable.Get(382)))
			{
				PstFolderExporter.OutputFolder += StringTable.Get(397);
				string[] files = System.IO.Directory.GetFiles(PstFolderExporter.OutputFolder);
				for (int i = 0; i < files.Length; i++)
				{
					string path = files[i];
					// A file that cannot be deleted is skipped so the export still runs.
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
			AppState.ProcessedCount = 0;
			if (!AppState.FilterByDate)
			{
				Aspose.Email.Storage.Pst.PersonalStorage personalStorage = null;
				string text4 = null;
				using (System.Collections.Generic.List<string>.Enumerator enumerator = AppState.SelectedDates.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						if (AppState.StopRequested)
						{
							break;
						}
						while (AppState.PumpEvents)
						{
							System.Windows.Forms.Application.DoEvents();
						}
						// This is a folder entry. personalStorage is still null if no file entry
						// came before it, and the call then throws NullReferenceException.
						if (!current.Contains(StringTable.Get(159)))
						{
							Aspose.Email.Storage.Pst.FolderInfoCollection subFolders = personalStorage.RootFolder.GetSubFolders();
							PstFolderExporter.ExportFoldersToPdf(personalStorage.RootFolder, subFolders, current, text4, personalStorage, PstFolderExporter.OutputFolder);
						}
						else
						{
							string text5 = current.Substring(current.LastIndexOf(StringTable.Get(159)) + 1);
							text5 = text5.Substring(0, text5.LastIndexOf(StringTable.Get(222)));
							AppState.CurrentFileName = text5 + StringTable.Get(225);
							System.IO.Directory.CreateDirectory(text + text5);
							// text4 is the per-source-file subdirectory that later folder entries
							// export into.
							text4 = text + text5 + StringTable.Get(159);
							if (personalStorage != null)
							{
								personalStorage.Dispose();
							}
							personalStorage = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(current);
						}
					}
				}
				if (personalStorage != null)
				{
					personalStorage.Dispose();
				}
			}
			else
			{
				string text6 = AppState.SelectedPath.Substring(0, AppState.SelectedPath.IndexOf(StringTable.Get(156)));
				string text7 = AppState.SelectedPath.Substring(AppState.SelectedPath.IndexOf(StringTable.Get(156)) + 1);
				string text8 = text6.Substring(text6.LastIndexOf(StringTable.Get(159)) + 1);
				text8 = text8.Substring(0, text8.LastIndexOf(StringTable.Get(222)));
				AppState.CurrentFileName = text8 + StringTable.Get(225);
				System.IO.Directory.CreateDirectory(text + text8);
				text = text + text8 + StringTable.Get(159);
				Aspose.Email.Storage.Pst.PersonalStorage personalStorage2 = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(text6);
				Aspose.Email.Storage.Pst.FolderInfoCollection subFolders2 = personalStorage2.RootFolder.GetSubFolders();
				PstFolderExporter.ExportFoldersToPdf(personalStorage2.RootFolder, subFolders2, text7, text, personalStorage2, PstFolderExporter.OutputFolder);
				personalStorage2.Dispose();
			}
			AppState.SavedCount = AppState.TotalMessages;
			if (AppState.StopRequested)
			{
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(StringTable.Get(249), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			else
			{
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(StringTable.Get(288), AppState.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			AppState.ExportCompleted = true;
			if (System.IO.Directory.Exists(text3))
			{
				System.Diagnostics.Process.Start(StringTable.Get(357), text3);
			}
		}
	}
}
