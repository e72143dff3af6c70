/*
 * Two static export routines build a timestamped output folder under ExportState.OutputRoot, open
 * PST files with PersonalStorage.FromFile and pass their folders to recursive helpers that write
 * calendars or mbox files. Each routine reads either the ordered ExportState.SelectedDates list or
 * the single ExportState.SelectedPath, depending on ExportState.FilterByDate. Both routines then
 * copy TotalMessages into SavedCount, show a message, set ExportCompleted and start a process on
 * the root folder. Two iTextSharp helpers post-process PDFs: one rebuilds a PDF with the other
 * files in a folder embedded as attachments, the other merges every matching PDF in a folder into
 * one file.
 */
namespace PstExport
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Aspose.Email.Storage.Pst;

	using iTextSharp.text;
	using iTextSharp.text.pdf;



	partial class PstFolderExporter
	{
		/// <summary>
		/// Runs on the caller's thread and pumps UI events while ExportState.PumpEvents is set, so
		/// the loop pauses until that flag clears and checks StopRequested before each item.
		/// </summary>
		public static void ExportPstCalendars()
		{
			DateTime now;
			string outputPath = null;
			ExportState.ProcessedCount = 0;
			string destinationRoot = ExportState.OutputRoot;
			string prefix = StringTable.Get(162);
			string[] firstParts, pathParts;
			string rootPath;
			PersonalStorage storage;
			string item, pstName;
			FolderInfoCollection subFolders;
			string pstPath, folderPath, selectedPstName;
			FolderInfoCollection selectedSubFolders;




			DateTime start = DateTime.Now;
			// The existence check covers only root, prefix and timestamp, but CreateDirectory also
			// creates any missing parent folders along the full six-part path.
			if (Directory.Exists(destinationRoot + prefix + start.ToString( StringTable.Get(181) )) == false)
			{
				string[] parts = new string[6];
				parts[0] = ExportState.OutputRoot;
				parts[1] = StringTable.Get(162);
				now = DateTime.Now;
				parts[2] = now.ToString( StringTable.Get(181) );
				parts[3] = StringTable.Get(159);
				parts[4] = ExportState.ExportFormatName;
				parts[5] = StringTable.Get(159);
				firstParts = parts;
				Directory.CreateDirectory(string.Concat(firstParts));
			}
			// The same six parts are joined again to get the root that every per-PST folder is
			// created under; rootPath keeps this value after outputPath is extended.
			string[] outputParts = new string[6];
			outputParts[0] = ExportState.OutputRoot;
			outputParts[1] = StringTable.Get(162);
			now = DateTime.Now;
			outputParts[2] = now.ToString(StringTable.Get(181));
			outputParts[3] = StringTable.Get(159);
			outputParts[4] = ExportState.ExportFormatName;
			outputParts[5] = StringTable.Get(159);
			pathParts = outputParts;
			outputPath = string.Concat(pathParts);
			rootPath = outputPath;
			storage = null;




			if (ExportState.FilterByDate == false)
			{

				// The list is order-dependent: an item containing entry 159 opens a PST, and each
				// following item containing entry 414 is exported from that open storage, so a
				// file entry must come before its folder entries.
				using (List<string>.Enumerator items = ExportState.SelectedDates.GetEnumerator())
				{
					while (items.MoveNext())
					{
						item = items.Current;
						if (ExportState.StopRequested)
						{
							break;
						}



						while (ExportState.PumpEvents) Application.DoEvents();
						if (item.Contains( StringTable.Get(159) ))
						{
							// The PST name is the text after the last entry 159 and before the
							// last entry 222 in the item.
							pstName = item.Substring(item.LastIndexOf(StringTable.Get(159)) + 1);
							pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.Get(222)));
							ExportState.CurrentFileName = pstName + StringTable.Get(225);
							Directory.CreateDirectory(rootPath + pstName);
							outputPath = rootPath + pstName + StringTable.Get(159);
							// The previous storage is disposed before the next one opens, so only
							// one PST is held open at a time.
							storage?.Dispose();
							storage = PersonalStorage.FromFile(item);
						}
						else if (item.Contains(StringTable.Get(414)))
						{
							subFolders = storage.RootFolder.GetSubFolders();
							ExportFolderCalendars(storage.RootFolder, subFolders, item, outputPath, storage);
						}
					}
				}
			}
			else
			{
				// SelectedPath is split at its first entry 156: the part before is the PST file
				// path and the part after is the folder path inside it.
				pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.Get(156)));
				folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.Get(156)) + 1);
				selectedPstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.Get(159)) + 1);
				selectedPstName = selectedPstName.Substring(0, selectedPstName.LastIndexOf(StringTable.Get(222)));
				ExportState.CurrentFileName = selectedPstName + StringTable.Get(225);
				Directory.CreateDirectory(outputPath + selectedPstName);
				outputPath = outputPath + selectedPstName + StringTable.Get(159);
				storage = PersonalStorage.FromFile(pstPath);
				selectedSubFolders = storage.RootFolder.GetSubFolders();
				// Only a folder path containing entry 414 is exported; otherwise the new subfolder
				// is left empty.
				if (folderPath.Contains(StringTable.Get(414)))
				{
					ExportFolders2(storage.RootFolder, selectedSubFolders, folderPath, outputPath, storage);
				}
			}
			// Disposes whichever storage is still open from either branch.
			storage?.Dispose();
			ExportState.SavedCount = ExportState.TotalMessages;
			if (ExportState.StopRequested)
			{

				MessageBox.Show(StringTable.Get(249), AppState.ProductName, MessageBoxButtons.OK,  MessageBoxIcon.Asterisk);
			}
			else
			{

				MessageBox.Show(StringTable.Get(288), AppState.ProductName, MessageBoxButtons.OK,  MessageBoxIcon.Asterisk);
			}
			ExportState.ExportCompleted = true;
			if (Directory.Exists(rootPath))
			{
				// Entry 357 is started with the root folder as its argument, and only when that
				// folder exists.
				System.Diagnostics.Process.Start(StringTable.Get(357), rootPath);
			}
		}

		/// <summary>
		/// Follows the same path building and item walk as ExportPstCalendars, but also routes
		/// output through the shared OutputFolder and reverses the folder filter.
		/// </summary>
		public static void ExportPstFilesToMbox()
		{
			DateTime now;
			string outputPath = null;
			ExportState.ProcessedCount = 0;
			string destinationRoot = ExportState.OutputRoot;
			string prefix = StringTable.Get(162);
			string[] firstParts, pathParts;
			string rootPath;
			string[] oldFiles;
			PersonalStorage storage;
			string storagePath, item;
			FolderInfoCollection subFolders;
			string pstName, pstPath, folderPath, selectedPstName;
			PersonalStorage selectedStorage;
			FolderInfoCollection selectedSubFolders;


			DateTime start = DateTime.Now;
			if (Directory.Exists(destinationRoot + prefix + start.ToString(StringTable.Get(181))) == false)
			{
				string[] parts = new string[6];
				parts[0] = ExportState.OutputRoot;
				parts[1] = StringTable.Get(162);
				now = DateTime.Now;
				parts[2] = now.ToString(StringTable.Get(181));
				parts[3] = StringTable.Get(159);
				parts[4] = ExportState.ExportFormatName;
				parts[5] = StringTable.Get(159);
				firstParts = parts;
				Directory.CreateDirectory(string.Concat(firstParts));
			}
			string[] outputParts = new string[6];
			outputParts[0] = ExportState.OutputRoot;
			outputParts[1] = StringTable.Get(162);
			now = DateTime.Now;
			outputParts[2] = now.ToString(StringTable.Get(181));
			outputParts[3] = StringTable.Get(159);
			outputParts[4] = ExportState.ExportFormatName;
			outputParts[5] = StringTable.Get(159);
			pathParts = outputParts;
			outputPath = string.Concat(pathParts);
			rootPath = outputPath;
			// When the folder exists, files found under OutputFolder plus entry 397 are deleted
			// first; either way OutputFolder is reassigned with entry 397 appended, so the helpers
			// below receive the extended path.
			if (Directory.Exists(OutputFolder + StringTable.Get(382)) == true)
			{
				oldFiles = Directory.GetFiles(OutputFolder + StringTable.Get(397));
				foreach (string oldFile in oldFiles)
					File.Delete(oldFile);
				OutputFolder = OutputFolder + StringTable.Get(397);
			}
			else
			{
				Directory.CreateDirectory(OutputFolder + StringTable.Get(382));
				OutputFolder = OutputFolder + StringTable.Get(397);
			}



			if (ExportState.FilterByDate == false)
			{
				storage = null;
				storagePath = null;
				using (List<string>.Enumerator items = ExportState.SelectedDates.GetEnumerator())
				{
					while (items.MoveNext())
					{
						item = items.Current;
						if (ExportState.StopRequested)
						{
							break;
						}




						while (ExportState.PumpEvents) Application.DoEvents();
						// Items without entry 159 are folders of the last opened PST; they are
						// exported only when they contain neither entry 234 nor entry 414, which
						// is the reverse of the calendar filter.
						if (item.Contains(StringTable.Get(159)) == false)
						{
							subFolders = storage.RootFolder.GetSubFolders();

							if (item.Contains(StringTable.Get(234))== false)
							{
								if (item.Contains(StringTable.Get(414))== false)
								{
									ExportFoldersToMbox(storage.RootFolder, subFolders, item, storagePath, storage, OutputFolder);
								}
							}
						}
						else
						{


								pstName = item.Substring(item.LastIndexOf(StringTable.Get(159)) + 1);
								pstName = pstName.Substring(0, pstName.LastIndexOf(StringTable.Get(222)));
								ExportState.CurrentFileName = pstName + StringTable.Get(225);
								Directory.CreateDirectory(outputPath + pstName);
								// storagePath is the per-PST subfolder; the mbox helper receives
								// it together with OutputFolder.
								storagePath = outputPath + pstName + StringTable.Get(159);
								storage?.Dispose();
								storage = PersonalStorage.FromFile(item);

						}
					}
				}
				// Each earlier storage was disposed when the next one opened.
				storage?.Dispose();
			}
			else
			{

				pstPath = ExportState.SelectedPath.Substring(0, ExportState.SelectedPath.IndexOf(StringTable.Get(156)));
				folderPath = ExportState.SelectedPath.Substring(ExportState.SelectedPath.IndexOf(StringTable.Get(156)) + 1);
				selectedPstName = pstPath.Substring(pstPath.LastIndexOf(StringTable.Get(159)) + 1);
				selectedPstName = selectedPstName.Substring(0, selectedPstName.LastIndexOf(StringTable.Get(222)));
				ExportState.CurrentFileName = selectedPstName + StringTable.Get(225);
				Directory.CreateDirectory(outputPath + selectedPstName);
				outputPath = outputPath + selectedPstName + StringTable.Get(159);
				selectedStorage = PersonalStorage.FromFile(pstPath);
				selectedSubFolders = selectedStorage.RootFolder.GetSubFolders();
				if (folderPath.Contains(StringTable.Get(234)) == false)
				{
					if (folderPath.Contains(StringTable.Get(414)) == false)
					{
						ExportFoldersToMbox(selectedStorage.RootFolder, selectedSubFolders, folderPath, outputPath, selectedStorage, OutputFolder);
					}
				}
				selectedStorage.Dispose();
			}


			
			ExportState.SavedCount = ExportState.TotalMessages;
			if (ExportState.StopRequested)
			{

				MessageBox.Show(StringTable.Get(249), AppState.ProductName, MessageBoxButtons.OK,  MessageBoxIcon.Asterisk);
			}
			else
			{

				MessageBox.Show(StringTable.Get(288), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			ExportState.ExportCompleted = true;
			if (Directory.Exists(rootPath))
			{
				System.Diagnostics.Process.Start(StringTable.Get(357), rootPath);
			}
		}



		/// <summary>
		/// All errors are swallowed, so a failure at any step leaves the files as they were at that
		/// point, and the original PDF is replaced only after the new one is fully built.
		/// </summary>
		public static void ConvertFileToPdfWithAttachments(string outputDirectory, string fileName, string attachmentFolder)
		{

			try
			{
				if (File.Exists(outputDirectory + StringTable.Get(159) + fileName + StringTable.Get(130)))
				{
					// The copy under entry 139 becomes the reader's source, which lets the
					// original file be overwritten later; File.Copy throws if that copy already
					// exists, and the catch ends the method.
					File.Copy(outputDirectory + StringTable.Get(159) + fileName + StringTable.Get(130), attachmentFolder + StringTable.Get(139));
				}
				PdfReader reader = new PdfReader(attachmentFolder + StringTable.Get(139));
				Document document = new Document();
				MemoryStream buffer = new MemoryStream();
				// The writer targets a memory buffer, whose bytes are complete only after
				// document.Close.
				PdfWriter writer = PdfWriter.GetInstance(document, buffer);
				document.Open();
				document.AddDocListener(writer);
				// The listing is taken after the copy, so it includes that copy, which the
				// comparison below skips; every other file is embedded as an attachment.
				string[] files = Directory.GetFiles(attachmentFolder);
				string[] attachments = files;
				for (int index = 0; index < attachments.Length; index++)
				{
					string attachment = attachments[index];
					if (attachment != attachmentFolder + StringTable.Get(139))
					{
						PdfFileSpecification fileSpec = PdfFileSpecification.FileEmbedded(writer, attachment, attachment, null);
						writer.AddFileAttachment(fileSpec);
					}
				}
				int page = 1;
				while (page <= reader.NumberOfPages)
				{
					document.SetPageSize(reader.GetPageSizeWithRotation(page));
					bool added = document.NewPage();
					PdfContentByte content = writer.DirectContent;
					PdfImportedPage importedPage = writer.GetImportedPage(reader, page);
					int rotation = reader.GetPageRotation(page);
					// Rotated pages are drawn with the matrix (0, -1, 1, 0, 0, H), mapping a point
					// (x, y) to (y, H − x), where H is the rotated page height; for example (0, 0)
					// lands at (0, H).
					if (rotation != 90 && rotation != 270)
					{
						content.AddTemplate(importedPage, 1f, 0f, 0f, 1f, 0f, 0f);
					}
					else
					{
						content.AddTemplate(importedPage, 0f, -1f, 1f, 0f, 0f, reader.GetPageSizeWithRotation(page).Height);
					}
					page++;
				}
				document.Close();
				reader.Close();

				// Written after reader.Close, so the copy is no longer in use when the original
				// path is overwritten.
				File.WriteAllBytes(outputDirectory + StringTable.Get(159) + fileName + StringTable.Get(130), buffer.ToArray());
				buffer.Close();
				// Unless CreateIndex is set, every listed file, the embedded sources included, is
				// deleted; the delete of the copy after this loop does not throw if it is already
				// gone.
				if (ExportState.CreateIndex == false)
				{
					string[] usedFiles = files;
					for (int index = 0; index < usedFiles.Length; index++)
					{
						string usedFile = usedFiles[index];
						File.Delete(usedFile);
					}
				}
				File.Delete(attachmentFolder + StringTable.Get(139));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the merged file only when the folder holds at least one file matching pattern
		/// entry 440; otherwise nothing is created.
		/// </summary>
		public static void MergePdfFilesInFolder(string sourceFolder, string fileName, string outputDirectory)
		{
			string[] pdfFiles = Directory.GetFiles(sourceFolder, StringTable.Get(440));
			if (pdfFiles.Count() != 0)
			{
				Document document = new Document();
				PdfCopy copy = new PdfCopy(document, new FileStream(outputDirectory + StringTable.Get(159) + fileName + StringTable.Get(130), FileMode.Create));
				if (copy != null)
				{
					try
					{
						document.Open();
						string[] sources = pdfFiles;
						for (int index = 0; index < sources.Length; index++)
						{
							string source = sources[index];
							PdfReader reader = new PdfReader(source);
							reader.ConsolidateNamedDestinations();
							// Pages are appended file by file in the order Directory.GetFiles
							// returns them, and each reader is closed before the next opens.
							for (int page = 1; page <= reader.NumberOfPages; page++)
							{
								copy.AddPage(copy.GetImportedPage(reader, page));
							}
							reader.Close();
						}
						copy.Close();
						document.Close();
						if (Directory.Exists(sourceFolder))
						{
							// The merged source PDFs are deleted only after the copy and document
							// are closed, so a failure earlier keeps them.
							FileInfo[] mergedFiles = new DirectoryInfo(sourceFolder).GetFiles(StringTable.Get(440));
							for (int index = 0; index < mergedFiles.Length; index++)
							{
								FileInfo mergedFile = mergedFiles[index];
								mergedFile.Delete();
							}
						}
						if (ExportState.SeparateAttachments)
						{
							// Directory.Delete without recursion fails on a non-empty folder, and
							// the catch below absorbs that.
							Directory.Delete(outputDirectory + StringTable.Get(159) + fileName);
						}
					}
					catch
					{
					}
				}
			}
		}





	}
}
