/*
 * Exports messages from PST files into a timestamped output folder, either from an ordered list of
 * selected entries or from one selected folder path, handing each folder to ExportFoldersToMhtml
 * or ExportFolderTree. Both methods build the output path from ExportState.OutputRoot, a "New
 * Folder (" prefix, the current time and ExportState.ExportFormatName, then open stores with
 * Aspose.Email PersonalStorage and dispose each one before opening the next. Pause and cancel come
 * from shared ExportState flags that UI handlers can change while Application.DoEvents runs. At
 * the end they show a result message, set ExportCompleted and open the output folder in Explorer.
 */
using Aspose.Email.Storage.Pst;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace PstExport
{
	internal partial class PstFolderExporter
	{
		/// <summary>
		/// Has two modes: when FilterByDate is false it walks ExportState.SelectedDates, otherwise
		/// it exports the single folder named by ExportState.SelectedPath.
		/// </summary>
		public static void ExportPstFilesToMhtml()
		{
			string outputRoot = ExportState.OutputRoot;
			string folderPrefix = "New Folder (";
			string outputPath = null;
			ExportState.ProcessedCount = 0;
			string formatFolder = ExportState.ExportFormatName;
			string openPath;
			if (!Directory.Exists(outputRoot + folderPrefix + DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss")))
			{
				// CreateDirectory creates every missing level, so the timestamped folder and its
				// format subfolder appear in one call.
				Directory.CreateDirectory(outputRoot + folderPrefix + DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss") + ")" + "\\" + formatFolder + "\\");
			}
			outputPath = outputRoot + folderPrefix + DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss") + ")" + "\\" + formatFolder + "\\";
			// openPath keeps the format-level folder for Explorer at the end, because the filtered
			// branch later extends outputPath with the PST name.
			openPath = outputPath;
			if (!ExportState.FilterByDate)
			{
				PersonalStorage personalStorage = null;
				string targetPath = null;
				// Entries are read in order: one with a backslash is a PST file path and opens
				// that store, while one without a backslash is a folder path inside the store
				// opened most recently, so each PST path has to come before its folders.
				foreach (string entry in ExportState.SelectedDates)
				{
					if (ExportState.StopRequested)
					{
						break;
					}
					// While PumpEvents is set the loop waits here, pumping window messages so the
					// UI stays responsive and its handlers can clear the flag.
					while (ExportState.PumpEvents)
					{
						Application.DoEvents();
					}
					FolderInfoCollection subFolders;
					if (!entry.Contains("\\"))
					{
						subFolders = personalStorage.RootFolder.GetSubFolders();
						// Entries naming "All Folders" itself or the placeholder marker are
						// skipped rather than exported.
						if (!entry.Contains("All Folders") && !entry.Contains("-another-files-can-be-added-to-MBOX-file"))
						{
							ExportFoldersToMhtml(personalStorage.RootFolder, subFolders, entry, targetPath, personalStorage);
						}
					}
					else
					{
						// For "C:\Mail\Work.pst" this yields "Work", so CurrentMboxName becomes
						// "Work.mbox" and that store's folders are written under outputPath +
						// "Work\".
						string pstName = entry.Substring(entry.LastIndexOf("\\") + 1);
						pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
						ExportState.CurrentMboxName = pstName + ".mbox";
						Directory.CreateDirectory(outputPath + pstName);
						targetPath = outputPath + pstName + "\\";
						// The previous store is disposed before the next opens, so one PST is held
						// open at a time.
						if (personalStorage != null)
						{
							personalStorage.Dispose();
						}
						personalStorage = PersonalStorage.FromFile(entry);
					}
				}
				// Disposes the last store, which the loop leaves open for its folder entries.
				if (personalStorage != null)
				{
					personalStorage.Dispose();
				}
			}
			else
			{
				// SelectedPath must contain "\All Folders". For example,
				// "C:\Mail\Work.pst\All Folders\Inbox" splits into "C:\Mail\Work.pst" and "All
				// Folders\Inbox".
				string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf("\\All Folders"));
				string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf("\\All Folders") + 1);
				string pstName = pstPath.Substring(pstPath.LastIndexOf("\\") + 1);
				pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
				ExportState.CurrentMboxName = pstName + ".mbox";
				Directory.CreateDirectory(outputPath + pstName);
				// From here outputPath includes the PST name, while openPath stays at the format
				// folder.
				outputPath = outputPath + pstName + "\\";
				PersonalStorage selectedPst = PersonalStorage.FromFile(pstPath);
				FolderInfoCollection subFolders = selectedPst.RootFolder.GetSubFolders();
				if (!folderPath.Contains("All Folders") && !folderPath.Contains("-another-files-can-be-added-to-MBOX-file"))
				{
					ExportFoldersToMhtml(selectedPst.RootFolder, subFolders, folderPath, outputPath, selectedPst);
				}
				selectedPst.Dispose();
			}
			// SavedCount is set to TotalMessages after both a finished and a cancelled run.
			ExportState.SavedCount = ExportState.TotalMessages;
			if (!ExportState.StopRequested)
			{
				MessageBox.Show("Your file(s) has been converted successfully", AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("Export cancelled", AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// MessageBox.Show blocks, so ExportCompleted is set only after the user dismisses the
			// result message.
			ExportState.ExportCompleted = true;
			if (Directory.Exists(openPath))
			{
				// Explorer opens the format-level folder, which holds one subfolder per exported
				// PST.
				Process.Start("explorer.exe", openPath);
			}
		}
		/// <summary>
		/// Same flow as ExportPstFilesToMhtml, but hands folders to ExportFolderTree instead.
		/// </summary>
		public static void ExportPstFilesToMsg()
		{
			string outputRoot = ExportState.OutputRoot;
			string folderPrefix = "New Folder (";
			string outputPath = null;
			ExportState.ProcessedCount = 0;
			string formatFolder = ExportState.ExportFormatName;
			string openPath;
			if (!Directory.Exists(outputRoot + folderPrefix + DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss")))
			{
				Directory.CreateDirectory(outputRoot + folderPrefix + DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss") + ")" + "\\" + formatFolder + "\\");
			}
			outputPath = outputRoot + folderPrefix + DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss") + ")" + "\\" + formatFolder + "\\";
			openPath = outputPath;
			if (!ExportState.FilterByDate)
			{
				PersonalStorage personalStorage = null;
				string targetPath = null;
				foreach (string entry in ExportState.SelectedDates)
				{
					if (ExportState.StopRequested)
					{
						break;
					}
					// Same pause point as the MHTML export: window messages are pumped until
					// PumpEvents is cleared.
					while (ExportState.PumpEvents)
					{
						Application.DoEvents();
					}
					FolderInfoCollection subFolders;
					if (!entry.Contains("\\"))
					{
						subFolders = personalStorage.RootFolder.GetSubFolders();
						if (!entry.Contains("All Folders") && !entry.Contains("-another-files-can-be-added-to-MBOX-file"))
						{
							ExportFolderTree(personalStorage.RootFolder, subFolders, entry, targetPath, personalStorage);
						}
					}
					else
					{
						string pstName = entry.Substring(entry.LastIndexOf("\\") + 1);
						pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
						ExportState.CurrentMboxName = pstName + ".mbox";
						Directory.CreateDirectory(outputPath + pstName);
						targetPath = outputPath + pstName + "\\";
						if (personalStorage != null)
						{
							personalStorage.Dispose();
						}
						// The stores opened here serve the entries without a backslash that
						// follow.
						personalStorage = PersonalStorage.FromFile(entry);
					}
				}
				if (personalStorage != null)
				{
					personalStorage.Dispose();
				}
			}
			else
			{
				string pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf("\\All Folders"));
				string folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf("\\All Folders") + 1);
				string pstName = pstPath.Substring(pstPath.LastIndexOf("\\") + 1);
				pstName = pstName.Substring(0, pstName.LastIndexOf(".pst"));
				ExportState.CurrentMboxName = pstName + ".mbox";
				Directory.CreateDirectory(outputPath + pstName);
				outputPath = outputPath + pstName + "\\";
				PersonalStorage selectedPst = PersonalStorage.FromFile(pstPath);
				FolderInfoCollection subFolders = selectedPst.RootFolder.GetSubFolders();
				if (!folderPath.Contains("All Folders") && !folderPath.Contains("-another-files-can-be-added-to-MBOX-file"))
				{
					ExportFolderTree(selectedPst.RootFolder, subFolders, folderPath, outputPath, selectedPst);
				}
				selectedPst.Dispose();
			}
			ExportState.SavedCount = ExportState.TotalMessages;
			// Shows the same two messages as the MHTML export, with the cancelled case tested
			// first.
			if (ExportState.StopRequested)
			{
				MessageBox.Show("Export cancelled", AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("Your file(s) has been converted successfully", AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			ExportState.ExportCompleted = true;
			if (Directory.Exists(openPath))
			{
				Process.Start("explorer.exe", openPath);
			}
		}
	}
}
