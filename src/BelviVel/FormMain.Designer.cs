using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppContainer = PstExport;

namespace BelviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Builds every control; layout stays suspended until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::BelviVel.FormMain));
            global::System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.headerPanel = new global::System.Windows.Forms.Panel();
            this.dateLabel = new global::System.Windows.Forms.Label();
            this.senderLabel = new global::System.Windows.Forms.Label();
            this.subjectLabel = new global::System.Windows.Forms.Label();
            this.recipientLabel = new global::System.Windows.Forms.Label();
            this.attachmentsLabel = new global::System.Windows.Forms.Label();
            this.sizeLabel = new global::System.Windows.Forms.Label();
            this.fileNameLabel = new global::System.Windows.Forms.Label();
            this.moveFilesButton = new global::System.Windows.Forms.Button();
            this.headerDescriptionLabel = new global::System.Windows.Forms.Label();
            this.typeLabel = new global::System.Windows.Forms.Label();
            this.flagsLabel = new global::System.Windows.Forms.Label();
            this.importanceLabel = new global::System.Windows.Forms.Label();
            this.categoryLabel = new global::System.Windows.Forms.Label();
            this.bodyLabel = new global::System.Windows.Forms.Label();
            this.priorityLabel = new global::System.Windows.Forms.Label();
            this.fileMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip = new global::System.Windows.Forms.MenuStrip();
            this.toolbarPanel = new global::System.Windows.Forms.Panel();
            this.statusLabel2 = new global::System.Windows.Forms.Label();
            this.statusLabel = new global::System.Windows.Forms.Label();
            this.cancelButton = new global::System.Windows.Forms.Button();
            this.progressCaptionLabel = new global::System.Windows.Forms.Label();
            this.progressBar = new global::System.Windows.Forms.ProgressBar();
            this.progressPercentLabel = new global::System.Windows.Forms.Label();
            this.loadingLabel = new global::System.Windows.Forms.Label();
            this.buttonPanel = new global::System.Windows.Forms.Panel();
            this.logoPictureBox = new global::System.Windows.Forms.PictureBox();
            this.addFilesButton = new global::System.Windows.Forms.Button();
            this.addFolderButton = new global::System.Windows.Forms.Button();
            this.purchaseButton = new global::System.Windows.Forms.Button();
            this.checkAllButton = new global::System.Windows.Forms.Button();
            this.selectAllButton = new global::System.Windows.Forms.Button();
            this.clearButton = new global::System.Windows.Forms.Button();
            this.licenseButton = new global::System.Windows.Forms.Button();
            this.nextButton = new global::System.Windows.Forms.Button();
            this.mainSplitContainer = new global::System.Windows.Forms.SplitContainer();
            this.folderTree = new global::System.Windows.Forms.TreeView();
            this.iconImages = new global::System.Windows.Forms.ImageList(this.components);
            this.contentSplitContainer = new global::System.Windows.Forms.SplitContainer();
            this.leftIconBox = new global::System.Windows.Forms.PictureBox();
            this.includeSubfoldersCheckBox = new global::System.Windows.Forms.CheckBox();
            this.loadingPictureBox = new global::System.Windows.Forms.PictureBox();
            this.itemsGrid = new global::System.Windows.Forms.DataGridView();
            this.browserPanel = new global::System.Windows.Forms.Panel();
            this.gridPanel = new global::System.Windows.Forms.Panel();
            this.detailsPanel = new global::System.Windows.Forms.Panel();
            this.previewPanel = new global::System.Windows.Forms.Panel();
            this.headersTextBox = new global::System.Windows.Forms.RichTextBox();
            this.bodyTextBox = new global::System.Windows.Forms.RichTextBox();
            this.headersLabel = new global::System.Windows.Forms.Label();
            this.bodyCaptionLabel = new global::System.Windows.Forms.Label();
            this.toLabel = new global::System.Windows.Forms.Label();
            this.fromLabel = new global::System.Windows.Forms.Label();
            this.ccLabel = new global::System.Windows.Forms.Label();
            this.bccLabel = new global::System.Windows.Forms.Label();
            this.dateCaptionLabel = new global::System.Windows.Forms.Label();
            this.attachmentsPanel = new global::System.Windows.Forms.Panel();
            this.recipientsPanel = new global::System.Windows.Forms.Panel();
            this.toTextBox = new global::System.Windows.Forms.RichTextBox();
            this.ccTextBox = new global::System.Windows.Forms.RichTextBox();
            this.recipientsCaptionLabel = new global::System.Windows.Forms.Label();
            this.subjectCaptionLabel = new global::System.Windows.Forms.Label();
            this.senderCaptionLabel = new global::System.Windows.Forms.Label();
            this.typeCaptionLabel = new global::System.Windows.Forms.Label();
            this.attachmentCaptionLabel = new global::System.Windows.Forms.Label();
            this.previewBrowser = new global::System.Windows.Forms.WebBrowser();
            this.notesTextBox = new global::System.Windows.Forms.RichTextBox();
            this.sortComboBox = new global::System.Windows.Forms.ComboBox();
            this.filterTextBox = new global::System.Windows.Forms.RichTextBox();
            this.summaryTextBox = new global::System.Windows.Forms.RichTextBox();
            this.bodyTextBox2 = new global::System.Windows.Forms.RichTextBox();
            this.bodyFormatComboBox = new global::System.Windows.Forms.ComboBox();
            this.footerPanel = new global::System.Windows.Forms.Panel();
            this.footerLabel = new global::System.Windows.Forms.Label();
            this.optionsPanel = new global::System.Windows.Forms.Panel();
            this.optionsLabel = new global::System.Windows.Forms.Label();
            this.filterPanel = new global::System.Windows.Forms.Panel();
            this.filterLabel = new global::System.Windows.Forms.Label();
            this.summaryPanel = new global::System.Windows.Forms.Panel();
            this.summaryLabel = new global::System.Windows.Forms.Label();
            this.titleTextBox = new global::System.Windows.Forms.RichTextBox();
            this.authorTextBox = new global::System.Windows.Forms.RichTextBox();
            this.keywordsTextBox = new global::System.Windows.Forms.RichTextBox();
            this.descriptionTextBox = new global::System.Windows.Forms.RichTextBox();
            this.commentsTextBox = new global::System.Windows.Forms.RichTextBox();
            this.titleLabel = new global::System.Windows.Forms.Label();
            this.authorLabel = new global::System.Windows.Forms.Label();
            this.keywordsLabel = new global::System.Windows.Forms.Label();
            this.descriptionLabel = new global::System.Windows.Forms.Label();
            this.commentsLabel = new global::System.Windows.Forms.Label();
            this.columnsPanel = new global::System.Windows.Forms.Panel();
            this.emptyStateLabel = new global::System.Windows.Forms.Label();
            this.messageBrowser = new global::System.Windows.Forms.WebBrowser();
            this.loadWorker = new global::System.ComponentModel.BackgroundWorker();
            this.attachmentIconColumn = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.selectColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.typeIconColumn = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.flagIconColumn = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.subjectColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerPanel.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.toolbarPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.contentSplitContainer)).BeginInit();
            this.contentSplitContainer.Panel1.SuspendLayout();
            this.contentSplitContainer.Panel2.SuspendLayout();
            this.contentSplitContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.leftIconBox)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            this.browserPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.detailsPanel.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.headerPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.headerPanel.Controls.Add(this.dateLabel);
            this.headerPanel.Controls.Add(this.senderLabel);
            this.headerPanel.Controls.Add(this.subjectLabel);
            this.headerPanel.Controls.Add(this.recipientLabel);
            this.headerPanel.Controls.Add(this.attachmentsLabel);
            this.headerPanel.Controls.Add(this.sizeLabel);
            this.headerPanel.Controls.Add(this.fileNameLabel);
            this.headerPanel.Controls.Add(this.moveFilesButton);
            this.headerPanel.Controls.Add(this.headerDescriptionLabel);
            this.headerPanel.Controls.Add(this.typeLabel);
            this.headerPanel.Controls.Add(this.flagsLabel);
            this.headerPanel.Controls.Add(this.importanceLabel);
            this.headerPanel.Controls.Add(this.categoryLabel);
            this.headerPanel.Controls.Add(this.bodyLabel);
            this.headerPanel.Controls.Add(this.priorityLabel);
            this.headerPanel.Location = new global::System.Drawing.Point(1, 0);
            this.headerPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.headerPanel.Name = AppContainer.StringTable.Get(12818);
            this.headerPanel.Size = new global::System.Drawing.Size(1143, 155);
            this.headerPanel.TabIndex = 0;
            // 
            // dateLabel
            // 
            this.dateLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new global::System.Drawing.Point(780, 15);
            this.dateLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dateLabel.Name = AppContainer.StringTable.Get(12829);
            this.dateLabel.Size = new global::System.Drawing.Size(0, 17);
            this.dateLabel.TabIndex = 57;
            // 
            // senderLabel
            // 
            this.senderLabel.AutoSize = true;
            this.senderLabel.Location = new global::System.Drawing.Point(181, 127);
            this.senderLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.senderLabel.Name = AppContainer.StringTable.Get(12852);
            this.senderLabel.Size = new global::System.Drawing.Size(0, 17);
            this.senderLabel.TabIndex = 56;
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Location = new global::System.Drawing.Point(181, 105);
            this.subjectLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.subjectLabel.Name = AppContainer.StringTable.Get(12877);
            this.subjectLabel.Size = new global::System.Drawing.Size(0, 17);
            this.subjectLabel.TabIndex = 55;
            // 
            // recipientLabel
            // 
            this.recipientLabel.AutoSize = true;
            this.recipientLabel.Location = new global::System.Drawing.Point(181, 82);
            this.recipientLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recipientLabel.Name = AppContainer.StringTable.Get(12890);
            this.recipientLabel.Size = new global::System.Drawing.Size(0, 17);
            this.recipientLabel.TabIndex = 54;
            // 
            // attachmentsLabel
            // 
            this.attachmentsLabel.AutoSize = true;
            this.attachmentsLabel.Location = new global::System.Drawing.Point(181, 62);
            this.attachmentsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.attachmentsLabel.Name = AppContainer.StringTable.Get(12911);
            this.attachmentsLabel.Size = new global::System.Drawing.Size(0, 17);
            this.attachmentsLabel.TabIndex = 53;
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new global::System.Drawing.Point(181, 39);
            this.sizeLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sizeLabel.Name = AppContainer.StringTable.Get(12930);
            this.sizeLabel.Size = new global::System.Drawing.Size(0, 17);
            this.sizeLabel.TabIndex = 52;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new global::System.Drawing.Point(181, 15);
            this.fileNameLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fileNameLabel.Name = AppContainer.StringTable.Get(12947);
            this.fileNameLabel.Size = new global::System.Drawing.Size(0, 17);
            this.fileNameLabel.TabIndex = 51;
            // 
            // moveFilesButton
            // 
            this.moveFilesButton.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.moveFilesButton.BackColor = global::System.Drawing.Color.DarkOrange;
            this.moveFilesButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.moveFilesButton.Enabled = false;
            this.moveFilesButton.FlatAppearance.BorderSize = 0;
            this.moveFilesButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.moveFilesButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveFilesButton.ForeColor = global::System.Drawing.Color.White;
            this.moveFilesButton.Location = new global::System.Drawing.Point(650, 111);
            this.moveFilesButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.moveFilesButton.Name = AppContainer.StringTable.Get(12968);
            this.moveFilesButton.Size = new global::System.Drawing.Size(186, 28);
            this.moveFilesButton.TabIndex = 50;
            this.moveFilesButton.Text = AppContainer.StringTable.Get(12993);
            this.moveFilesButton.UseVisualStyleBackColor = false;
            this.moveFilesButton.Visible = false;
            this.moveFilesButton.Click += new global::System.EventHandler(this.OnMoveFilesClick);
            // 
            // headerDescriptionLabel
            // 
            this.headerDescriptionLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.headerDescriptionLabel.AutoSize = true;
            this.headerDescriptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerDescriptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.headerDescriptionLabel.Location = new global::System.Drawing.Point(650, 11);
            this.headerDescriptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.headerDescriptionLabel.Name = AppContainer.StringTable.Get(13026);
            this.headerDescriptionLabel.Size = new global::System.Drawing.Size(114, 23);
            this.headerDescriptionLabel.TabIndex = 49;
            this.headerDescriptionLabel.Text = AppContainer.StringTable.Get(13045);
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.typeLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.typeLabel.Location = new global::System.Drawing.Point(32, 79);
            this.typeLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typeLabel.Name = AppContainer.StringTable.Get(13074);
            this.typeLabel.Size = new global::System.Drawing.Size(50, 23);
            this.typeLabel.TabIndex = 48;
            this.typeLabel.Text = AppContainer.StringTable.Get(13087);
            // 
            // flagsLabel
            // 
            this.flagsLabel.AutoSize = true;
            this.flagsLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flagsLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.flagsLabel.Location = new global::System.Drawing.Point(32, 58);
            this.flagsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.flagsLabel.Name = AppContainer.StringTable.Get(13100);
            this.flagsLabel.Size = new global::System.Drawing.Size(43, 23);
            this.flagsLabel.TabIndex = 47;
            this.flagsLabel.Text = AppContainer.StringTable.Get(13111);
            // 
            // importanceLabel
            // 
            this.importanceLabel.AutoSize = true;
            this.importanceLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.importanceLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.importanceLabel.Location = new global::System.Drawing.Point(31, 123);
            this.importanceLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.importanceLabel.Name = AppContainer.StringTable.Get(13122);
            this.importanceLabel.Size = new global::System.Drawing.Size(116, 23);
            this.importanceLabel.TabIndex = 46;
            this.importanceLabel.Text = AppContainer.StringTable.Get(13149);
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.categoryLabel.Location = new global::System.Drawing.Point(32, 36);
            this.categoryLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.categoryLabel.Name = AppContainer.StringTable.Get(13176);
            this.categoryLabel.Size = new global::System.Drawing.Size(41, 23);
            this.categoryLabel.TabIndex = 44;
            this.categoryLabel.Text = AppContainer.StringTable.Get(13187);
            // 
            // bodyLabel
            // 
            this.bodyLabel.AutoSize = true;
            this.bodyLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bodyLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.bodyLabel.Location = new global::System.Drawing.Point(32, 11);
            this.bodyLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bodyLabel.Name = AppContainer.StringTable.Get(13198);
            this.bodyLabel.Size = new global::System.Drawing.Size(64, 23);
            this.bodyLabel.TabIndex = 45;
            this.bodyLabel.Text = AppContainer.StringTable.Get(13213);
            // 
            // priorityLabel
            // 
            this.priorityLabel.AutoSize = true;
            this.priorityLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.priorityLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.priorityLabel.Location = new global::System.Drawing.Point(31, 101);
            this.priorityLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.priorityLabel.Name = AppContainer.StringTable.Get(13228);
            this.priorityLabel.Size = new global::System.Drawing.Size(80, 23);
            this.priorityLabel.TabIndex = 43;
            this.priorityLabel.Text = AppContainer.StringTable.Get(13249);
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.exportMenuItem2,
            this.deleteMenuItem,
            this.aboutMenuItem,
            this.exportMenuItem,
            this.openMenuItem});
            this.fileMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.fileMenuItem.Name = AppContainer.StringTable.Get(13270);
            this.fileMenuItem.Size = new global::System.Drawing.Size(44, 24);
            this.fileMenuItem.Text = AppContainer.StringTable.Get(13313);
            this.fileMenuItem.Click += new global::System.EventHandler(this.UpdateMenuState);
            // 
            // exportMenuItem2
            // 
            this.exportMenuItem2.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13322))));
            this.exportMenuItem2.Name = AppContainer.StringTable.Get(13383);
            this.exportMenuItem2.Size = new global::System.Drawing.Size(141, 24);
            this.exportMenuItem2.Text = AppContainer.StringTable.Get(13432);
            this.exportMenuItem2.Click += new global::System.EventHandler(this.OnOpenPstMenuClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13449))));
            this.deleteMenuItem.Name = AppContainer.StringTable.Get(13514);
            this.deleteMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.deleteMenuItem.Text = AppContainer.StringTable.Get(13567);
            this.deleteMenuItem.Click += new global::System.EventHandler(this.OnDeleteNodeClicked);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13588))));
            this.aboutMenuItem.Name = AppContainer.StringTable.Get(13643);
            this.aboutMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.aboutMenuItem.Text = AppContainer.StringTable.Get(13686);
            this.aboutMenuItem.Click += new global::System.EventHandler(this.OnExitClicked);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13695))));
            this.exportMenuItem.Name = AppContainer.StringTable.Get(13758);
            this.exportMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.exportMenuItem.Text = AppContainer.StringTable.Get(13809);
            this.exportMenuItem.Click += new global::System.EventHandler(this.OnClearTreeClicked);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13828))));
            this.openMenuItem.Name = AppContainer.StringTable.Get(13889);
            this.openMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.openMenuItem.Text = AppContainer.StringTable.Get(13938);
            this.openMenuItem.Click += new global::System.EventHandler(this.OnSupportLinkClicked);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolsMenuItem,
            this.viewMenuItem});
            this.exitMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.exitMenuItem.Name = AppContainer.StringTable.Get(13953);
            this.exitMenuItem.Size = new global::System.Drawing.Size(53, 24);
            this.exitMenuItem.Text = AppContainer.StringTable.Get(13996);
            // 
            // toolsMenuItem
            // 
            this.toolsMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14005))));
            this.toolsMenuItem.Name = AppContainer.StringTable.Get(14066);
            this.toolsMenuItem.Size = new global::System.Drawing.Size(172, 24);
            this.toolsMenuItem.Text = AppContainer.StringTable.Get(14115);
            this.toolsMenuItem.Click += new global::System.EventHandler(this.OnAboutClicked);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14132))));
            this.viewMenuItem.Name = AppContainer.StringTable.Get(14203);
            this.viewMenuItem.Size = new global::System.Drawing.Size(172, 24);
            this.viewMenuItem.Text = AppContainer.StringTable.Get(14262);
            this.viewMenuItem.Click += new global::System.EventHandler(this.OnWebsiteClicked);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = global::System.Drawing.Color.DarkOrange;
            this.mainMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.exitMenuItem});
            this.mainMenuStrip.Location = new global::System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = AppContainer.StringTable.Get(14289);
            this.mainMenuStrip.Padding = new global::System.Windows.Forms.Padding(8, 2, 0, 2);
            this.mainMenuStrip.Size = new global::System.Drawing.Size(1499, 28);
            this.mainMenuStrip.TabIndex = 45;
            this.mainMenuStrip.Text = AppContainer.StringTable.Get(14289);
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.toolbarPanel.BackColor = global::System.Drawing.SystemColors.Control;
            this.toolbarPanel.Controls.Add(this.statusLabel2);
            this.toolbarPanel.Controls.Add(this.statusLabel);
            this.toolbarPanel.Controls.Add(this.cancelButton);
            this.toolbarPanel.Controls.Add(this.progressCaptionLabel);
            this.toolbarPanel.Controls.Add(this.progressBar);
            this.toolbarPanel.Controls.Add(this.progressPercentLabel);
            this.toolbarPanel.Controls.Add(this.loadingLabel);
            this.toolbarPanel.Location = new global::System.Drawing.Point(-3, 668);
            this.toolbarPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.toolbarPanel.Name = AppContainer.StringTable.Get(14310);
            this.toolbarPanel.Size = new global::System.Drawing.Size(1499, 30);
            this.toolbarPanel.TabIndex = 49;
            // 
            // statusLabel2
            // 
            this.statusLabel2.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.statusLabel2.AutoSize = true;
            this.statusLabel2.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3472), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel2.ForeColor = global::System.Drawing.Color.DarkGreen;
            this.statusLabel2.Location = new global::System.Drawing.Point(1040, 7);
            this.statusLabel2.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.statusLabel2.Name = AppContainer.StringTable.Get(14323);
            this.statusLabel2.Size = new global::System.Drawing.Size(17, 19);
            this.statusLabel2.TabIndex = 50;
            this.statusLabel2.Text = AppContainer.StringTable.Get(14346);
            this.statusLabel2.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3472), 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = global::System.Drawing.Color.DarkGreen;
            this.statusLabel.Location = new global::System.Drawing.Point(901, 7);
            this.statusLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.statusLabel.Name = AppContainer.StringTable.Get(14349);
            this.statusLabel.Size = new global::System.Drawing.Size(129, 20);
            this.statusLabel.TabIndex = 49;
            this.statusLabel.Text = AppContainer.StringTable.Get(14376);
            this.statusLabel.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.cancelButton.BackColor = global::System.Drawing.Color.DarkOrange;
            this.cancelButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.ForeColor = global::System.Drawing.Color.White;
            this.cancelButton.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.cancelButton.Location = new global::System.Drawing.Point(770, 1);
            this.cancelButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.cancelButton.Name = AppContainer.StringTable.Get(14407);
            this.cancelButton.Size = new global::System.Drawing.Size(115, 26);
            this.cancelButton.TabIndex = 48;
            this.cancelButton.Text = AppContainer.StringTable.Get(4374);
            this.cancelButton.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new global::System.EventHandler(this.OnConfirmCloseClick);
            // 
            // progressCaptionLabel
            // 
            this.progressCaptionLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
            this.progressCaptionLabel.AutoSize = true;
            this.progressCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3472), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressCaptionLabel.Location = new global::System.Drawing.Point(1401, 7);
            this.progressCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.progressCaptionLabel.Name = AppContainer.StringTable.Get(14422);
            this.progressCaptionLabel.Size = new global::System.Drawing.Size(0, 19);
            this.progressCaptionLabel.TabIndex = 47;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.progressBar.Location = new global::System.Drawing.Point(75, 9);
            this.progressBar.Margin = new global::System.Windows.Forms.Padding(4);
            this.progressBar.Name = AppContainer.StringTable.Get(14439);
            this.progressBar.Size = new global::System.Drawing.Size(658, 15);
            this.progressBar.TabIndex = 46;
            this.progressBar.Visible = false;
            // 
            // progressPercentLabel
            // 
            this.progressPercentLabel.AutoSize = true;
            this.progressPercentLabel.ForeColor = global::System.Drawing.Color.Gray;
            this.progressPercentLabel.Location = new global::System.Drawing.Point(479, 7);
            this.progressPercentLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.progressPercentLabel.Name = AppContainer.StringTable.Get(4145);
            this.progressPercentLabel.Size = new global::System.Drawing.Size(0, 17);
            this.progressPercentLabel.TabIndex = 45;
            // 
            // loadingLabel
            // 
            this.loadingLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.loadingLabel.AutoSize = true;
            this.loadingLabel.ForeColor = global::System.Drawing.Color.Gray;
            this.loadingLabel.Location = new global::System.Drawing.Point(9, 7);
            this.loadingLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.loadingLabel.Name = AppContainer.StringTable.Get(14470);
            this.loadingLabel.Size = new global::System.Drawing.Size(52, 17);
            this.loadingLabel.TabIndex = 1;
            this.loadingLabel.Text = AppContainer.StringTable.Get(14493);
            this.loadingLabel.Visible = false;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.buttonPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.buttonPanel.Controls.Add(this.logoPictureBox);
            this.buttonPanel.Controls.Add(this.addFilesButton);
            this.buttonPanel.Controls.Add(this.addFolderButton);
            this.buttonPanel.Controls.Add(this.purchaseButton);
            this.buttonPanel.Controls.Add(this.checkAllButton);
            this.buttonPanel.Controls.Add(this.selectAllButton);
            this.buttonPanel.Controls.Add(this.clearButton);
            this.buttonPanel.Controls.Add(this.licenseButton);
            this.buttonPanel.Controls.Add(this.nextButton);
            this.buttonPanel.Location = new global::System.Drawing.Point(0, 30);
            this.buttonPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.buttonPanel.Name = AppContainer.StringTable.Get(3989);
            this.buttonPanel.Size = new global::System.Drawing.Size(1499, 90);
            this.buttonPanel.TabIndex = 46;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Location = new global::System.Drawing.Point(1123, 2);
            this.logoPictureBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.logoPictureBox.Name = AppContainer.StringTable.Get(5926);
            this.logoPictureBox.Size = new global::System.Drawing.Size(329, 73);
            this.logoPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 34;
            this.logoPictureBox.TabStop = false;
            // 
            // addFilesButton
            // 
            this.addFilesButton.AutoSize = true;
            this.addFilesButton.BackColor = global::System.Drawing.Color.Transparent;
            this.addFilesButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.addFilesButton.FlatAppearance.BorderSize = 0;
            this.addFilesButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.addFilesButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addFilesButton.ForeColor = global::System.Drawing.Color.Black;
            this.addFilesButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14508))));
            this.addFilesButton.Location = new global::System.Drawing.Point(144, 0);
            this.addFilesButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.addFilesButton.Name = AppContainer.StringTable.Get(14545);
            this.addFilesButton.Size = new global::System.Drawing.Size(113, 77);
            this.addFilesButton.TabIndex = 33;
            this.addFilesButton.Text = AppContainer.StringTable.Get(14570);
            this.addFilesButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.addFilesButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addFilesButton.UseVisualStyleBackColor = false;
            this.addFilesButton.Click += new global::System.EventHandler(this.OnAddPstFolderClick);
            // 
            // addFolderButton
            // 
            this.addFolderButton.AutoSize = true;
            this.addFolderButton.BackColor = global::System.Drawing.Color.Transparent;
            this.addFolderButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.addFolderButton.FlatAppearance.BorderSize = 0;
            this.addFolderButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.addFolderButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addFolderButton.ForeColor = global::System.Drawing.Color.Black;
            this.addFolderButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14597))));
            this.addFolderButton.Location = new global::System.Drawing.Point(4, 0);
            this.addFolderButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.addFolderButton.Name = AppContainer.StringTable.Get(14630);
            this.addFolderButton.Size = new global::System.Drawing.Size(132, 82);
            this.addFolderButton.TabIndex = 32;
            this.addFolderButton.Text = AppContainer.StringTable.Get(14651);
            this.addFolderButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.addFolderButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addFolderButton.UseVisualStyleBackColor = false;
            this.addFolderButton.Click += new global::System.EventHandler(this.OnAddPstFilesClick);
            // 
            // purchaseButton
            // 
            this.purchaseButton.AutoSize = true;
            this.purchaseButton.BackColor = global::System.Drawing.Color.Transparent;
            this.purchaseButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.purchaseButton.FlatAppearance.BorderSize = 0;
            this.purchaseButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.purchaseButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.purchaseButton.ForeColor = global::System.Drawing.Color.Black;
            this.purchaseButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14680))));
            this.purchaseButton.Location = new global::System.Drawing.Point(688, 0);
            this.purchaseButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.purchaseButton.Name = AppContainer.StringTable.Get(14715);
            this.purchaseButton.Size = new global::System.Drawing.Size(108, 84);
            this.purchaseButton.TabIndex = 31;
            this.purchaseButton.Text = AppContainer.StringTable.Get(14738);
            this.purchaseButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.purchaseButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.purchaseButton.UseVisualStyleBackColor = false;
            this.purchaseButton.Click += new global::System.EventHandler(this.OnHelpFileClick);
            // 
            // checkAllButton
            // 
            this.checkAllButton.AutoSize = true;
            this.checkAllButton.BackColor = global::System.Drawing.Color.Transparent;
            this.checkAllButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.checkAllButton.FlatAppearance.BorderSize = 0;
            this.checkAllButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.checkAllButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkAllButton.ForeColor = global::System.Drawing.Color.Black;
            this.checkAllButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14755))));
            this.checkAllButton.Location = new global::System.Drawing.Point(276, 0);
            this.checkAllButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.checkAllButton.Name = AppContainer.StringTable.Get(14786);
            this.checkAllButton.Size = new global::System.Drawing.Size(102, 82);
            this.checkAllButton.TabIndex = 30;
            this.checkAllButton.Text = AppContainer.StringTable.Get(9294);
            this.checkAllButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.checkAllButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.checkAllButton.UseVisualStyleBackColor = false;
            this.checkAllButton.Click += new global::System.EventHandler(this.OnExportSelectedClick);
            // 
            // selectAllButton
            // 
            this.selectAllButton.AutoSize = true;
            this.selectAllButton.BackColor = global::System.Drawing.Color.Transparent;
            this.selectAllButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.selectAllButton.FlatAppearance.BorderSize = 0;
            this.selectAllButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.selectAllButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAllButton.ForeColor = global::System.Drawing.Color.Black;
            this.selectAllButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14805))));
            this.selectAllButton.Location = new global::System.Drawing.Point(386, 0);
            this.selectAllButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.selectAllButton.Name = AppContainer.StringTable.Get(14832);
            this.selectAllButton.Size = new global::System.Drawing.Size(68, 81);
            this.selectAllButton.TabIndex = 29;
            this.selectAllButton.Text = AppContainer.StringTable.Get(13996);
            this.selectAllButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.selectAllButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.selectAllButton.UseVisualStyleBackColor = false;
            this.selectAllButton.Click += new global::System.EventHandler(this.OnWebsiteLinkClick);
            // 
            // clearButton
            // 
            this.clearButton.AutoSize = true;
            this.clearButton.BackColor = global::System.Drawing.Color.Transparent;
            this.clearButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.clearButton.FlatAppearance.BorderSize = 0;
            this.clearButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearButton.ForeColor = global::System.Drawing.Color.Black;
            this.clearButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14847))));
            this.clearButton.Location = new global::System.Drawing.Point(471, 0);
            this.clearButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.clearButton.Name = AppContainer.StringTable.Get(14872);
            this.clearButton.Size = new global::System.Drawing.Size(106, 82);
            this.clearButton.TabIndex = 28;
            this.clearButton.Text = AppContainer.StringTable.Get(14885);
            this.clearButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.clearButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += new global::System.EventHandler(this.OnSupportLinkClick);
            // 
            // licenseButton
            // 
            this.licenseButton.BackColor = global::System.Drawing.Color.Transparent;
            this.licenseButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.licenseButton.FlatAppearance.BorderSize = 0;
            this.licenseButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.licenseButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.licenseButton.ForeColor = global::System.Drawing.Color.Black;
            this.licenseButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14906))));
            this.licenseButton.Location = new global::System.Drawing.Point(777, -5);
            this.licenseButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.licenseButton.Name = AppContainer.StringTable.Get(14933);
            this.licenseButton.Size = new global::System.Drawing.Size(73, 86);
            this.licenseButton.TabIndex = 27;
            this.licenseButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.licenseButton.UseVisualStyleBackColor = false;
            this.licenseButton.Visible = false;
            this.licenseButton.Click += new global::System.EventHandler(this.OnExitClick);
            // 
            // nextButton
            // 
            this.nextButton.AutoSize = true;
            this.nextButton.BackColor = global::System.Drawing.Color.Transparent;
            this.nextButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.nextButton.FlatAppearance.BorderSize = 0;
            this.nextButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.nextButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextButton.ForeColor = global::System.Drawing.Color.Black;
            this.nextButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14948))));
            this.nextButton.Location = new global::System.Drawing.Point(590, 0);
            this.nextButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.nextButton.Name = AppContainer.StringTable.Get(14977);
            this.nextButton.Size = new global::System.Drawing.Size(92, 84);
            this.nextButton.TabIndex = 26;
            this.nextButton.Text = AppContainer.StringTable.Get(14994);
            this.nextButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.nextButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.nextButton.UseVisualStyleBackColor = false;
            this.nextButton.Click += new global::System.EventHandler(this.OnAboutClick);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.mainSplitContainer.BackColor = global::System.Drawing.Color.AliceBlue;
            this.mainSplitContainer.Location = new global::System.Drawing.Point(0, 119);
            this.mainSplitContainer.Margin = new global::System.Windows.Forms.Padding(4);
            this.mainSplitContainer.Name = AppContainer.StringTable.Get(15005);
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.AutoScroll = true;
            this.mainSplitContainer.Panel1.AutoScrollMinSize = new global::System.Drawing.Size(259, 0);
            this.mainSplitContainer.Panel1.BackColor = global::System.Drawing.SystemColors.Control;
            this.mainSplitContainer.Panel1.Controls.Add(this.folderTree);
            this.mainSplitContainer.Panel1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.mainSplitContainer.Panel1MinSize = 261;
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.contentSplitContainer);
            this.mainSplitContainer.Panel2.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.mainSplitContainer.Panel2MinSize = 700;
            this.mainSplitContainer.Size = new global::System.Drawing.Size(1496, 549);
            this.mainSplitContainer.SplitterDistance = 348;
            this.mainSplitContainer.SplitterWidth = 5;
            this.mainSplitContainer.TabIndex = 50;
            // 
            // folderTree
            // 
            this.folderTree.CheckBoxes = true;
            this.folderTree.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.folderTree.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.folderTree.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.folderTree.HotTracking = true;
            this.folderTree.ImageIndex = 0;
            this.folderTree.ImageList = this.iconImages;
            this.folderTree.Location = new global::System.Drawing.Point(0, 0);
            this.folderTree.Margin = new global::System.Windows.Forms.Padding(4);
            this.folderTree.Name = AppContainer.StringTable.Get(15036);
            this.folderTree.PathSeparator = AppContainer.StringTable.Get(156);
            this.folderTree.SelectedImageIndex = 0;
            this.folderTree.Size = new global::System.Drawing.Size(348, 549);
            this.folderTree.TabIndex = 48;
            this.folderTree.AfterCheck += new global::System.Windows.Forms.TreeViewEventHandler(this.OnFolderTreeAfterCheck);
            this.folderTree.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.OnFolderSelected);
            // 
            // iconImages
            // 
            this.iconImages.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject(AppContainer.StringTable.Get(8929))));
            this.iconImages.TransparentColor = global::System.Drawing.Color.Transparent;
            this.iconImages.Images.SetKeyName(0, AppContainer.StringTable.Get(15065));
            this.iconImages.Images.SetKeyName(1, AppContainer.StringTable.Get(15104));
            this.iconImages.Images.SetKeyName(2, AppContainer.StringTable.Get(15151));
            this.iconImages.Images.SetKeyName(3, AppContainer.StringTable.Get(15172));
            this.iconImages.Images.SetKeyName(4, AppContainer.StringTable.Get(15191));
            this.iconImages.Images.SetKeyName(5, AppContainer.StringTable.Get(15212));
            this.iconImages.Images.SetKeyName(6, AppContainer.StringTable.Get(15241));
            this.iconImages.Images.SetKeyName(7, AppContainer.StringTable.Get(15278));
            this.iconImages.Images.SetKeyName(8, AppContainer.StringTable.Get(15297));
            this.iconImages.Images.SetKeyName(9, AppContainer.StringTable.Get(9011));
            this.iconImages.Images.SetKeyName(10, AppContainer.StringTable.Get(15320));
            this.iconImages.Images.SetKeyName(11, AppContainer.StringTable.Get(15353));
            this.iconImages.Images.SetKeyName(12, AppContainer.StringTable.Get(15416));
            this.iconImages.Images.SetKeyName(13, AppContainer.StringTable.Get(15461));
            this.iconImages.Images.SetKeyName(14, AppContainer.StringTable.Get(15478));
            this.iconImages.Images.SetKeyName(15, AppContainer.StringTable.Get(15559));
            this.iconImages.Images.SetKeyName(16, AppContainer.StringTable.Get(15582));
            this.iconImages.Images.SetKeyName(17, AppContainer.StringTable.Get(15582));
            this.iconImages.Images.SetKeyName(18, AppContainer.StringTable.Get(15601));
            this.iconImages.Images.SetKeyName(19, AppContainer.StringTable.Get(15628));
            this.iconImages.Images.SetKeyName(20, AppContainer.StringTable.Get(15653));
            this.iconImages.Images.SetKeyName(21, AppContainer.StringTable.Get(15684));
            // 
            // contentSplitContainer
            // 
            this.contentSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.contentSplitContainer.Location = new global::System.Drawing.Point(0, 0);
            this.contentSplitContainer.Margin = new global::System.Windows.Forms.Padding(4);
            this.contentSplitContainer.Name = AppContainer.StringTable.Get(15711);
            this.contentSplitContainer.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // contentSplitContainer.Panel1
            // 
            this.contentSplitContainer.Panel1.BackColor = global::System.Drawing.Color.AliceBlue;
            this.contentSplitContainer.Panel1.Controls.Add(this.leftIconBox);
            this.contentSplitContainer.Panel1.Controls.Add(this.includeSubfoldersCheckBox);
            this.contentSplitContainer.Panel1.Controls.Add(this.loadingPictureBox);
            this.contentSplitContainer.Panel1.Controls.Add(this.itemsGrid);
            this.contentSplitContainer.Panel1MinSize = 115;
            // 
            // contentSplitContainer.Panel2
            // 
            this.contentSplitContainer.Panel2.BackColor = global::System.Drawing.Color.LightCyan;
            this.contentSplitContainer.Panel2.Controls.Add(this.browserPanel);
            this.contentSplitContainer.Panel2MinSize = 262;
            this.contentSplitContainer.Size = new global::System.Drawing.Size(1143, 549);
            this.contentSplitContainer.SplitterDistance = 205;
            this.contentSplitContainer.SplitterWidth = 5;
            this.contentSplitContainer.TabIndex = 0;
            // 
            // leftIconBox
            // 
            this.leftIconBox.BackColor = global::System.Drawing.Color.DodgerBlue;
            this.leftIconBox.Location = new global::System.Drawing.Point(117, 2);
            this.leftIconBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.leftIconBox.Name = AppContainer.StringTable.Get(15742);
            this.leftIconBox.Size = new global::System.Drawing.Size(20, 21);
            this.leftIconBox.TabIndex = 46;
            this.leftIconBox.TabStop = false;
            // 
            // includeSubfoldersCheckBox
            // 
            this.includeSubfoldersCheckBox.AutoSize = true;
            this.includeSubfoldersCheckBox.BackColor = global::System.Drawing.Color.DodgerBlue;
            this.includeSubfoldersCheckBox.Location = new global::System.Drawing.Point(19, 5);
            this.includeSubfoldersCheckBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.includeSubfoldersCheckBox.Name = AppContainer.StringTable.Get(15761);
            this.includeSubfoldersCheckBox.Size = new global::System.Drawing.Size(18, 17);
            this.includeSubfoldersCheckBox.TabIndex = 45;
            this.includeSubfoldersCheckBox.UseVisualStyleBackColor = false;
            this.includeSubfoldersCheckBox.CheckedChanged += new global::System.EventHandler(this.OnSelectAllCheckedChanged);
            // 
            // loadingPictureBox
            // 
            this.loadingPictureBox.BackColor = global::System.Drawing.Color.White;
            this.loadingPictureBox.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(15776))));
            this.loadingPictureBox.Location = new global::System.Drawing.Point(69, 4);
            this.loadingPictureBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.loadingPictureBox.Name = AppContainer.StringTable.Get(15801);
            this.loadingPictureBox.Size = new global::System.Drawing.Size(20, 18);
            this.loadingPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.loadingPictureBox.TabIndex = 44;
            this.loadingPictureBox.TabStop = false;
            // 
            // itemsGrid
            // 
            this.itemsGrid.AllowUserToAddRows = false;
            this.itemsGrid.AllowUserToDeleteRows = false;
            this.itemsGrid.AllowUserToResizeRows = false;
            this.itemsGrid.BackgroundColor = global::System.Drawing.Color.PapayaWhip;
            this.itemsGrid.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            columnHeaderStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = global::System.Drawing.Color.AliceBlue;
            columnHeaderStyle.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = global::System.Drawing.Color.Black;
            columnHeaderStyle.SelectionBackColor = global::System.Drawing.Color.Silver;
            columnHeaderStyle.SelectionForeColor = global::System.Drawing.Color.DimGray;
            columnHeaderStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.itemsGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.itemsGrid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.itemsGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.selectColumn,
            this.typeIconColumn,
            this.flagIconColumn,
            this.subjectColumn,
            this.senderColumn,
            this.dateColumn,
            this.sizeColumn,
            this.pathColumn,
            this.folderColumn});
            defaultCellStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = global::System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = global::System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
            this.itemsGrid.DefaultCellStyle = defaultCellStyle;
            this.itemsGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.itemsGrid.EnableHeadersVisualStyles = false;
            this.itemsGrid.Location = new global::System.Drawing.Point(0, 0);
            this.itemsGrid.Margin = new global::System.Windows.Forms.Padding(4);
            this.itemsGrid.MultiSelect = false;
            this.itemsGrid.Name = AppContainer.StringTable.Get(15814);
            this.itemsGrid.ReadOnly = true;
            rowHeaderStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = global::System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = global::System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.itemsGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.itemsGrid.RowHeadersVisible = false;
            this.itemsGrid.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.itemsGrid.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.itemsGrid.Size = new global::System.Drawing.Size(1143, 205);
            this.itemsGrid.TabIndex = 43;
            this.itemsGrid.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClicked);
            this.itemsGrid.CellEnter += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridContentClicked);
            this.itemsGrid.CellMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellDoubleClick);
            // 
            // browserPanel
            // 
            this.browserPanel.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.browserPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.browserPanel.Controls.Add(this.gridPanel);
            this.browserPanel.Controls.Add(this.messageBrowser);
            this.browserPanel.Controls.Add(this.headerPanel);
            this.browserPanel.Location = new global::System.Drawing.Point(0, -1);
            this.browserPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.browserPanel.Name = AppContainer.StringTable.Get(15835);
            this.browserPanel.Size = new global::System.Drawing.Size(1144, 310);
            this.browserPanel.TabIndex = 47;
            // 
            // gridPanel
            // 
            this.gridPanel.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.gridPanel.Controls.Add(this.detailsPanel);
            this.gridPanel.Location = new global::System.Drawing.Point(1, 1);
            this.gridPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.gridPanel.Name = AppContainer.StringTable.Get(15850);
            this.gridPanel.Size = new global::System.Drawing.Size(1143, 293);
            this.gridPanel.TabIndex = 58;
            // 
            // detailsPanel
            // 
            this.detailsPanel.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.detailsPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.detailsPanel.Controls.Add(this.previewPanel);
            this.detailsPanel.Controls.Add(this.notesTextBox);
            this.detailsPanel.Controls.Add(this.sortComboBox);
            this.detailsPanel.Controls.Add(this.filterTextBox);
            this.detailsPanel.Controls.Add(this.summaryTextBox);
            this.detailsPanel.Controls.Add(this.bodyTextBox2);
            this.detailsPanel.Controls.Add(this.bodyFormatComboBox);
            this.detailsPanel.Controls.Add(this.footerPanel);
            this.detailsPanel.Controls.Add(this.footerLabel);
            this.detailsPanel.Controls.Add(this.optionsPanel);
            this.detailsPanel.Controls.Add(this.optionsLabel);
            this.detailsPanel.Controls.Add(this.filterPanel);
            this.detailsPanel.Controls.Add(this.filterLabel);
            this.detailsPanel.Controls.Add(this.summaryPanel);
            this.detailsPanel.Controls.Add(this.summaryLabel);
            this.detailsPanel.Controls.Add(this.titleTextBox);
            this.detailsPanel.Controls.Add(this.authorTextBox);
            this.detailsPanel.Controls.Add(this.keywordsTextBox);
            this.detailsPanel.Controls.Add(this.descriptionTextBox);
            this.detailsPanel.Controls.Add(this.commentsTextBox);
            this.detailsPanel.Controls.Add(this.titleLabel);
            this.detailsPanel.Controls.Add(this.authorLabel);
            this.detailsPanel.Controls.Add(this.keywordsLabel);
            this.detailsPanel.Controls.Add(this.descriptionLabel);
            this.detailsPanel.Controls.Add(this.commentsLabel);
            this.detailsPanel.Controls.Add(this.columnsPanel);
            this.detailsPanel.Controls.Add(this.emptyStateLabel);
            this.detailsPanel.Location = new global::System.Drawing.Point(0, 0);
            this.detailsPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.detailsPanel.Name = AppContainer.StringTable.Get(15871);
            this.detailsPanel.Size = new global::System.Drawing.Size(1141, 278);
            this.detailsPanel.TabIndex = 49;
            // 
            // previewPanel
            // 
            this.previewPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.previewPanel.Controls.Add(this.headersTextBox);
            this.previewPanel.Controls.Add(this.bodyTextBox);
            this.previewPanel.Controls.Add(this.headersLabel);
            this.previewPanel.Controls.Add(this.bodyCaptionLabel);
            this.previewPanel.Controls.Add(this.toLabel);
            this.previewPanel.Controls.Add(this.fromLabel);
            this.previewPanel.Controls.Add(this.ccLabel);
            this.previewPanel.Controls.Add(this.bccLabel);
            this.previewPanel.Controls.Add(this.dateCaptionLabel);
            this.previewPanel.Controls.Add(this.attachmentsPanel);
            this.previewPanel.Controls.Add(this.recipientsPanel);
            this.previewPanel.Controls.Add(this.toTextBox);
            this.previewPanel.Controls.Add(this.ccTextBox);
            this.previewPanel.Controls.Add(this.recipientsCaptionLabel);
            this.previewPanel.Controls.Add(this.subjectCaptionLabel);
            this.previewPanel.Controls.Add(this.senderCaptionLabel);
            this.previewPanel.Controls.Add(this.typeCaptionLabel);
            this.previewPanel.Controls.Add(this.attachmentCaptionLabel);
            this.previewPanel.Controls.Add(this.previewBrowser);
            this.previewPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.previewPanel.Location = new global::System.Drawing.Point(0, 0);
            this.previewPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.previewPanel.Name = AppContainer.StringTable.Get(15890);
            this.previewPanel.Size = new global::System.Drawing.Size(1141, 278);
            this.previewPanel.TabIndex = 51;
            // 
            // headersTextBox
            // 
            this.headersTextBox.Enabled = false;
            this.headersTextBox.Location = new global::System.Drawing.Point(632, 153);
            this.headersTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.headersTextBox.Name = AppContainer.StringTable.Get(15913);
            this.headersTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.headersTextBox.TabIndex = 34;
            this.headersTextBox.Text = "";
            // 
            // bodyTextBox
            // 
            this.bodyTextBox.Enabled = false;
            this.bodyTextBox.Location = new global::System.Drawing.Point(632, 106);
            this.bodyTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.bodyTextBox.Name = AppContainer.StringTable.Get(15932);
            this.bodyTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.bodyTextBox.TabIndex = 33;
            this.bodyTextBox.Text = "";
            // 
            // headersLabel
            // 
            this.headersLabel.AutoSize = true;
            this.headersLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.headersLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headersLabel.Location = new global::System.Drawing.Point(173, 68);
            this.headersLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.headersLabel.Name = AppContainer.StringTable.Get(15953);
            this.headersLabel.Size = new global::System.Drawing.Size(0, 18);
            this.headersLabel.TabIndex = 32;
            // 
            // bodyCaptionLabel
            // 
            this.bodyCaptionLabel.AutoSize = true;
            this.bodyCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.bodyCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bodyCaptionLabel.Location = new global::System.Drawing.Point(173, 39);
            this.bodyCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bodyCaptionLabel.Name = AppContainer.StringTable.Get(15966);
            this.bodyCaptionLabel.Size = new global::System.Drawing.Size(0, 18);
            this.bodyCaptionLabel.TabIndex = 31;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.toLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toLabel.Location = new global::System.Drawing.Point(173, 9);
            this.toLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toLabel.Name = AppContainer.StringTable.Get(15985);
            this.toLabel.Size = new global::System.Drawing.Size(0, 18);
            this.toLabel.TabIndex = 30;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.fromLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromLabel.Location = new global::System.Drawing.Point(173, 229);
            this.fromLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fromLabel.Name = AppContainer.StringTable.Get(16000);
            this.fromLabel.Size = new global::System.Drawing.Size(0, 18);
            this.fromLabel.TabIndex = 29;
            // 
            // ccLabel
            // 
            this.ccLabel.AutoSize = true;
            this.ccLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.ccLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccLabel.Location = new global::System.Drawing.Point(173, 193);
            this.ccLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ccLabel.Name = AppContainer.StringTable.Get(16023);
            this.ccLabel.Size = new global::System.Drawing.Size(0, 18);
            this.ccLabel.TabIndex = 28;
            // 
            // bccLabel
            // 
            this.bccLabel.AutoSize = true;
            this.bccLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.bccLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bccLabel.Location = new global::System.Drawing.Point(20, 229);
            this.bccLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bccLabel.Name = AppContainer.StringTable.Get(16038);
            this.bccLabel.Size = new global::System.Drawing.Size(108, 18);
            this.bccLabel.TabIndex = 27;
            this.bccLabel.Text = AppContainer.StringTable.Get(16053);
            // 
            // dateCaptionLabel
            // 
            this.dateCaptionLabel.AutoSize = true;
            this.dateCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.dateCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCaptionLabel.Location = new global::System.Drawing.Point(20, 193);
            this.dateCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dateCaptionLabel.Name = AppContainer.StringTable.Get(16084);
            this.dateCaptionLabel.Size = new global::System.Drawing.Size(93, 18);
            this.dateCaptionLabel.TabIndex = 26;
            this.dateCaptionLabel.Text = AppContainer.StringTable.Get(16099);
            // 
            // attachmentsPanel
            // 
            this.attachmentsPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.attachmentsPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.attachmentsPanel.Location = new global::System.Drawing.Point(20, 140);
            this.attachmentsPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.attachmentsPanel.Name = AppContainer.StringTable.Get(16124);
            this.attachmentsPanel.Size = new global::System.Drawing.Size(1115, 2);
            this.attachmentsPanel.TabIndex = 25;
            // 
            // recipientsPanel
            // 
            this.recipientsPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.recipientsPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.recipientsPanel.Location = new global::System.Drawing.Point(20, 95);
            this.recipientsPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.recipientsPanel.Name = AppContainer.StringTable.Get(16139);
            this.recipientsPanel.Size = new global::System.Drawing.Size(1115, 2);
            this.recipientsPanel.TabIndex = 14;
            // 
            // toTextBox
            // 
            this.toTextBox.Enabled = false;
            this.toTextBox.Location = new global::System.Drawing.Point(177, 153);
            this.toTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.toTextBox.Name = AppContainer.StringTable.Get(16154);
            this.toTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.toTextBox.TabIndex = 12;
            this.toTextBox.Text = "";
            // 
            // ccTextBox
            // 
            this.ccTextBox.Enabled = false;
            this.ccTextBox.Location = new global::System.Drawing.Point(177, 107);
            this.ccTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.ccTextBox.Name = AppContainer.StringTable.Get(16173);
            this.ccTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.ccTextBox.TabIndex = 11;
            this.ccTextBox.Text = "";
            // 
            // recipientsCaptionLabel
            // 
            this.recipientsCaptionLabel.AutoSize = true;
            this.recipientsCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.recipientsCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recipientsCaptionLabel.Location = new global::System.Drawing.Point(20, 154);
            this.recipientsCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recipientsCaptionLabel.Name = AppContainer.StringTable.Get(16194);
            this.recipientsCaptionLabel.Size = new global::System.Drawing.Size(79, 18);
            this.recipientsCaptionLabel.TabIndex = 6;
            this.recipientsCaptionLabel.Text = AppContainer.StringTable.Get(16209);
            // 
            // subjectCaptionLabel
            // 
            this.subjectCaptionLabel.AutoSize = true;
            this.subjectCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.subjectCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subjectCaptionLabel.Location = new global::System.Drawing.Point(20, 108);
            this.subjectCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.subjectCaptionLabel.Name = AppContainer.StringTable.Get(16230);
            this.subjectCaptionLabel.Size = new global::System.Drawing.Size(84, 18);
            this.subjectCaptionLabel.TabIndex = 5;
            this.subjectCaptionLabel.Text = AppContainer.StringTable.Get(16245);
            // 
            // senderCaptionLabel
            // 
            this.senderCaptionLabel.AutoSize = true;
            this.senderCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.senderCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.senderCaptionLabel.Location = new global::System.Drawing.Point(20, 65);
            this.senderCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.senderCaptionLabel.Name = AppContainer.StringTable.Get(16270);
            this.senderCaptionLabel.Size = new global::System.Drawing.Size(73, 18);
            this.senderCaptionLabel.TabIndex = 4;
            this.senderCaptionLabel.Text = AppContainer.StringTable.Get(16285);
            // 
            // typeCaptionLabel
            // 
            this.typeCaptionLabel.AutoSize = true;
            this.typeCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.typeCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.typeCaptionLabel.Location = new global::System.Drawing.Point(20, 37);
            this.typeCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typeCaptionLabel.Name = AppContainer.StringTable.Get(16306);
            this.typeCaptionLabel.Size = new global::System.Drawing.Size(65, 18);
            this.typeCaptionLabel.TabIndex = 3;
            this.typeCaptionLabel.Text = AppContainer.StringTable.Get(2923);
            // 
            // attachmentCaptionLabel
            // 
            this.attachmentCaptionLabel.AutoSize = true;
            this.attachmentCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.attachmentCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attachmentCaptionLabel.Location = new global::System.Drawing.Point(20, 9);
            this.attachmentCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.attachmentCaptionLabel.Name = AppContainer.StringTable.Get(16321);
            this.attachmentCaptionLabel.Size = new global::System.Drawing.Size(46, 18);
            this.attachmentCaptionLabel.TabIndex = 2;
            this.attachmentCaptionLabel.Text = AppContainer.StringTable.Get(16336);
            // 
            // previewBrowser
            // 
            this.previewBrowser.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.previewBrowser.Location = new global::System.Drawing.Point(0, 0);
            this.previewBrowser.Margin = new global::System.Windows.Forms.Padding(4);
            this.previewBrowser.MinimumSize = new global::System.Drawing.Size(27, 25);
            this.previewBrowser.Name = AppContainer.StringTable.Get(16349);
            this.previewBrowser.Size = new global::System.Drawing.Size(1141, 278);
            this.previewBrowser.TabIndex = 35;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.notesTextBox.Enabled = false;
            this.notesTextBox.Location = new global::System.Drawing.Point(787, 31);
            this.notesTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.notesTextBox.Name = AppContainer.StringTable.Get(16372);
            this.notesTextBox.Size = new global::System.Drawing.Size(347, 25);
            this.notesTextBox.TabIndex = 26;
            this.notesTextBox.Text = "";
            // 
            // sortComboBox
            // 
            this.sortComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortComboBox.FormattingEnabled = true;
            this.sortComboBox.Location = new global::System.Drawing.Point(603, 30);
            this.sortComboBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.sortComboBox.Name = AppContainer.StringTable.Get(16395);
            this.sortComboBox.Size = new global::System.Drawing.Size(168, 24);
            this.sortComboBox.TabIndex = 25;
            this.sortComboBox.SelectedIndexChanged += new global::System.EventHandler(this.OnViewTypeChanged);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.filterTextBox.Enabled = false;
            this.filterTextBox.Location = new global::System.Drawing.Point(603, 192);
            this.filterTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.filterTextBox.Name = AppContainer.StringTable.Get(16416);
            this.filterTextBox.Size = new global::System.Drawing.Size(533, 63);
            this.filterTextBox.TabIndex = 24;
            this.filterTextBox.Text = "";
            // 
            // summaryTextBox
            // 
            this.summaryTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left);
            this.summaryTextBox.Enabled = false;
            this.summaryTextBox.Location = new global::System.Drawing.Point(200, 272);
            this.summaryTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.summaryTextBox.Name = AppContainer.StringTable.Get(16433);
            this.summaryTextBox.Size = new global::System.Drawing.Size(393, 0);
            this.summaryTextBox.TabIndex = 23;
            this.summaryTextBox.Text = "";
            // 
            // bodyTextBox2
            // 
            this.bodyTextBox2.Enabled = false;
            this.bodyTextBox2.Location = new global::System.Drawing.Point(200, 191);
            this.bodyTextBox2.Margin = new global::System.Windows.Forms.Padding(4);
            this.bodyTextBox2.Name = AppContainer.StringTable.Get(16450);
            this.bodyTextBox2.Size = new global::System.Drawing.Size(393, 64);
            this.bodyTextBox2.TabIndex = 22;
            this.bodyTextBox2.Text = "";
            // 
            // bodyFormatComboBox
            // 
            this.bodyFormatComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bodyFormatComboBox.FormattingEnabled = true;
            this.bodyFormatComboBox.Location = new global::System.Drawing.Point(15, 192);
            this.bodyFormatComboBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.bodyFormatComboBox.Name = AppContainer.StringTable.Get(16467);
            this.bodyFormatComboBox.Size = new global::System.Drawing.Size(168, 24);
            this.bodyFormatComboBox.TabIndex = 21;
            this.bodyFormatComboBox.SelectedIndexChanged += new global::System.EventHandler(this.OnBodyFormatChanged);
            // 
            // footerPanel
            // 
            this.footerPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.footerPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.footerPanel.Location = new global::System.Drawing.Point(653, 181);
            this.footerPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.footerPanel.Name = AppContainer.StringTable.Get(16484);
            this.footerPanel.Size = new global::System.Drawing.Size(481, 2);
            this.footerPanel.TabIndex = 20;
            // 
            // footerLabel
            // 
            this.footerLabel.AutoSize = true;
            this.footerLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.footerLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.footerLabel.Location = new global::System.Drawing.Point(599, 170);
            this.footerLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.footerLabel.Name = AppContainer.StringTable.Get(16497);
            this.footerLabel.Size = new global::System.Drawing.Size(48, 18);
            this.footerLabel.TabIndex = 19;
            this.footerLabel.Text = AppContainer.StringTable.Get(16512);
            // 
            // optionsPanel
            // 
            this.optionsPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.optionsPanel.Location = new global::System.Drawing.Point(96, 263);
            this.optionsPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.optionsPanel.Name = AppContainer.StringTable.Get(16525);
            this.optionsPanel.Size = new global::System.Drawing.Size(500, 2);
            this.optionsPanel.TabIndex = 18;
            // 
            // optionsLabel
            // 
            this.optionsLabel.AutoSize = true;
            this.optionsLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optionsLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.optionsLabel.Location = new global::System.Drawing.Point(13, 252);
            this.optionsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.optionsLabel.Name = AppContainer.StringTable.Get(4639);
            this.optionsLabel.Size = new global::System.Drawing.Size(61, 18);
            this.optionsLabel.TabIndex = 17;
            this.optionsLabel.Text = AppContainer.StringTable.Get(16538);
            // 
            // filterPanel
            // 
            this.filterPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.filterPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.filterPanel.Location = new global::System.Drawing.Point(740, 17);
            this.filterPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.filterPanel.Name = AppContainer.StringTable.Get(16555);
            this.filterPanel.Size = new global::System.Drawing.Size(395, 2);
            this.filterPanel.TabIndex = 16;
            // 
            // filterLabel
            // 
            this.filterLabel.AutoSize = true;
            this.filterLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.filterLabel.Location = new global::System.Drawing.Point(599, 6);
            this.filterLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.filterLabel.Name = AppContainer.StringTable.Get(4654);
            this.filterLabel.Size = new global::System.Drawing.Size(117, 18);
            this.filterLabel.TabIndex = 15;
            this.filterLabel.Text = AppContainer.StringTable.Get(16568);
            // 
            // summaryPanel
            // 
            this.summaryPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.summaryPanel.Location = new global::System.Drawing.Point(93, 181);
            this.summaryPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.summaryPanel.Name = AppContainer.StringTable.Get(16603);
            this.summaryPanel.Size = new global::System.Drawing.Size(503, 2);
            this.summaryPanel.TabIndex = 14;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.summaryLabel.Location = new global::System.Drawing.Point(11, 170);
            this.summaryLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.summaryLabel.Name = AppContainer.StringTable.Get(16616);
            this.summaryLabel.Size = new global::System.Drawing.Size(70, 18);
            this.summaryLabel.TabIndex = 13;
            this.summaryLabel.Text = AppContainer.StringTable.Get(16631);
            // 
            // titleTextBox
            // 
            this.titleTextBox.Enabled = false;
            this.titleTextBox.Location = new global::System.Drawing.Point(200, 148);
            this.titleTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.titleTextBox.Name = AppContainer.StringTable.Get(16650);
            this.titleTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.titleTextBox.TabIndex = 12;
            this.titleTextBox.Text = "";
            // 
            // authorTextBox
            // 
            this.authorTextBox.Enabled = false;
            this.authorTextBox.Location = new global::System.Drawing.Point(200, 117);
            this.authorTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.authorTextBox.Name = AppContainer.StringTable.Get(16669);
            this.authorTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.authorTextBox.TabIndex = 11;
            this.authorTextBox.Text = "";
            // 
            // keywordsTextBox
            // 
            this.keywordsTextBox.Enabled = false;
            this.keywordsTextBox.Location = new global::System.Drawing.Point(200, 87);
            this.keywordsTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.keywordsTextBox.Name = AppContainer.StringTable.Get(16688);
            this.keywordsTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.keywordsTextBox.TabIndex = 10;
            this.keywordsTextBox.Text = "";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Enabled = false;
            this.descriptionTextBox.Location = new global::System.Drawing.Point(200, 59);
            this.descriptionTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.descriptionTextBox.Name = AppContainer.StringTable.Get(16703);
            this.descriptionTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.descriptionTextBox.TabIndex = 9;
            this.descriptionTextBox.Text = "";
            // 
            // commentsTextBox
            // 
            this.commentsTextBox.Enabled = false;
            this.commentsTextBox.Location = new global::System.Drawing.Point(200, 31);
            this.commentsTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.commentsTextBox.Name = AppContainer.StringTable.Get(16726);
            this.commentsTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.commentsTextBox.TabIndex = 8;
            this.commentsTextBox.Text = "";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new global::System.Drawing.Point(20, 149);
            this.titleLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.titleLabel.Name = AppContainer.StringTable.Get(9762);
            this.titleLabel.Size = new global::System.Drawing.Size(92, 18);
            this.titleLabel.TabIndex = 6;
            this.titleLabel.Text = AppContainer.StringTable.Get(16743);
            // 
            // authorLabel
            // 
            this.authorLabel.AutoSize = true;
            this.authorLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.authorLabel.Location = new global::System.Drawing.Point(20, 118);
            this.authorLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.authorLabel.Name = AppContainer.StringTable.Get(16770);
            this.authorLabel.Size = new global::System.Drawing.Size(67, 18);
            this.authorLabel.TabIndex = 5;
            this.authorLabel.Text = AppContainer.StringTable.Get(16785);
            // 
            // keywordsLabel
            // 
            this.keywordsLabel.AutoSize = true;
            this.keywordsLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keywordsLabel.Location = new global::System.Drawing.Point(20, 89);
            this.keywordsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.keywordsLabel.Name = AppContainer.StringTable.Get(9699);
            this.keywordsLabel.Size = new global::System.Drawing.Size(81, 18);
            this.keywordsLabel.TabIndex = 4;
            this.keywordsLabel.Text = AppContainer.StringTable.Get(16802);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.Location = new global::System.Drawing.Point(20, 60);
            this.descriptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.descriptionLabel.Name = AppContainer.StringTable.Get(16827);
            this.descriptionLabel.Size = new global::System.Drawing.Size(90, 18);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = AppContainer.StringTable.Get(16840);
            // 
            // commentsLabel
            // 
            this.commentsLabel.AutoSize = true;
            this.commentsLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commentsLabel.Location = new global::System.Drawing.Point(20, 30);
            this.commentsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.commentsLabel.Name = AppContainer.StringTable.Get(16863);
            this.commentsLabel.Size = new global::System.Drawing.Size(56, 18);
            this.commentsLabel.TabIndex = 2;
            this.commentsLabel.Text = AppContainer.StringTable.Get(16876);
            // 
            // columnsPanel
            // 
            this.columnsPanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.columnsPanel.Location = new global::System.Drawing.Point(152, 16);
            this.columnsPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.columnsPanel.Name = AppContainer.StringTable.Get(4615);
            this.columnsPanel.Size = new global::System.Drawing.Size(443, 2);
            this.columnsPanel.TabIndex = 1;
            // 
            // emptyStateLabel
            // 
            this.emptyStateLabel.AutoSize = true;
            this.emptyStateLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptyStateLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.emptyStateLabel.Location = new global::System.Drawing.Point(11, 5);
            this.emptyStateLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.emptyStateLabel.Name = AppContainer.StringTable.Get(16889);
            this.emptyStateLabel.Size = new global::System.Drawing.Size(124, 18);
            this.emptyStateLabel.TabIndex = 0;
            this.emptyStateLabel.Text = AppContainer.StringTable.Get(16902);
            // 
            // messageBrowser
            // 
            this.messageBrowser.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.messageBrowser.Location = new global::System.Drawing.Point(1, 155);
            this.messageBrowser.Margin = new global::System.Windows.Forms.Padding(4);
            this.messageBrowser.MinimumSize = new global::System.Drawing.Size(27, 25);
            this.messageBrowser.Name = AppContainer.StringTable.Get(16939);
            this.messageBrowser.Size = new global::System.Drawing.Size(1141, 138);
            this.messageBrowser.TabIndex = 4;
            // 
            // loadWorker
            // 
            this.loadWorker.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.OnLoadPstWork);
            // 
            // attachmentIconColumn
            // 
            this.attachmentIconColumn.FillWeight = 98.22335F;
            this.attachmentIconColumn.HeaderText = AppContainer.StringTable.Get(2361);
            this.attachmentIconColumn.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(16962))));
            this.attachmentIconColumn.Name = AppContainer.StringTable.Get(17023);
            this.attachmentIconColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.attachmentIconColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.attachmentIconColumn.Width = 43;
            // 
            // selectColumn
            // 
            this.selectColumn.HeaderText = "";
            this.selectColumn.Name = AppContainer.StringTable.Get(17072);
            this.selectColumn.ReadOnly = true;
            this.selectColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
            this.selectColumn.Width = 40;
            // 
            // typeIconColumn
            // 
            this.typeIconColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.typeIconColumn.FillWeight = 98.22335F;
            this.typeIconColumn.HeaderText = AppContainer.StringTable.Get(2361);
            this.typeIconColumn.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(17089))));
            this.typeIconColumn.Name = AppContainer.StringTable.Get(17116);
            this.typeIconColumn.ReadOnly = true;
            this.typeIconColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.typeIconColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.typeIconColumn.Width = 38;
            // 
            // flagIconColumn
            // 
            this.flagIconColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.flagIconColumn.FillWeight = 98.22335F;
            this.flagIconColumn.HeaderText = AppContainer.StringTable.Get(2361);
            this.flagIconColumn.Name = AppContainer.StringTable.Get(12803);
            this.flagIconColumn.ReadOnly = true;
            this.flagIconColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.flagIconColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.flagIconColumn.Width = 38;
            // 
            // subjectColumn
            // 
            this.subjectColumn.FillWeight = 50F;
            this.subjectColumn.HeaderText = AppContainer.StringTable.Get(12652);
            this.subjectColumn.MinimumWidth = 50;
            this.subjectColumn.Name = AppContainer.StringTable.Get(17131);
            this.subjectColumn.ReadOnly = true;
            this.subjectColumn.Width = 50;
            // 
            // senderColumn
            // 
            this.senderColumn.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.senderColumn.FillWeight = 50F;
            this.senderColumn.HeaderText = AppContainer.StringTable.Get(3120);
            this.senderColumn.MinimumWidth = 50;
            this.senderColumn.Name = AppContainer.StringTable.Get(17146);
            this.senderColumn.ReadOnly = true;
            this.senderColumn.Width = 50;
            // 
            // dateColumn
            // 
            this.dateColumn.FillWeight = 60F;
            this.dateColumn.HeaderText = AppContainer.StringTable.Get(17161);
            this.dateColumn.MinimumWidth = 60;
            this.dateColumn.Name = AppContainer.StringTable.Get(17166);
            this.dateColumn.ReadOnly = true;
            this.dateColumn.Width = 60;
            // 
            // sizeColumn
            // 
            this.sizeColumn.HeaderText = AppContainer.StringTable.Get(2367);
            this.sizeColumn.MinimumWidth = 100;
            this.sizeColumn.Name = AppContainer.StringTable.Get(2367);
            this.sizeColumn.ReadOnly = true;
            // 
            // pathColumn
            // 
            this.pathColumn.FillWeight = 50F;
            this.pathColumn.HeaderText = AppContainer.StringTable.Get(17181);
            this.pathColumn.MinimumWidth = 50;
            this.pathColumn.Name = AppContainer.StringTable.Get(17190);
            this.pathColumn.ReadOnly = true;
            this.pathColumn.Width = 50;
            // 
            // folderColumn
            // 
            this.folderColumn.FillWeight = 80F;
            this.folderColumn.HeaderText = AppContainer.StringTable.Get(17205);
            this.folderColumn.MinimumWidth = 50;
            this.folderColumn.Name = AppContainer.StringTable.Get(17222);
            this.folderColumn.ReadOnly = true;
            this.folderColumn.Width = 80;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.DarkOrange;
            this.ClientSize = new global::System.Drawing.Size(1499, 699);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.toolbarPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.mainSplitContainer);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject(AppContainer.StringTable.Get(3665))));
            this.Margin = new global::System.Windows.Forms.Padding(4);
            this.Name = AppContainer.StringTable.Get(17237);
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AppContainer.StringTable.Get(14570);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingConfirm);
            this.Load += new global::System.EventHandler(this.LoadFormDefaults);
            this.SizeChanged += new global::System.EventHandler(this.OnResizeColumns);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.toolbarPanel.ResumeLayout(false);
            this.toolbarPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.contentSplitContainer.Panel1.ResumeLayout(false);
            this.contentSplitContainer.Panel1.PerformLayout();
            this.contentSplitContainer.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.contentSplitContainer)).EndInit();
            this.contentSplitContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.leftIconBox)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            this.browserPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            this.detailsPanel.ResumeLayout(false);
            this.detailsPanel.PerformLayout();
            this.previewPanel.ResumeLayout(false);
            this.previewPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
