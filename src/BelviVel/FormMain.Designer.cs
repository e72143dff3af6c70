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
            this.attachmentsLabel = new global::System.Windows.Forms.Label();
            this.subjectLabel = new global::System.Windows.Forms.Label();
            this.bccLabel = new global::System.Windows.Forms.Label();
            this.ccLabel = new global::System.Windows.Forms.Label();
            this.toLabel = new global::System.Windows.Forms.Label();
            this.fromLabel = new global::System.Windows.Forms.Label();
            this.moveFilesButton = new global::System.Windows.Forms.Button();
            this.dateCaptionLabel = new global::System.Windows.Forms.Label();
            this.bccCaptionLabel = new global::System.Windows.Forms.Label();
            this.ccCaptionLabel = new global::System.Windows.Forms.Label();
            this.attachmentsCaptionLabel = new global::System.Windows.Forms.Label();
            this.toCaptionLabel = new global::System.Windows.Forms.Label();
            this.fromCaptionLabel = new global::System.Windows.Forms.Label();
            this.subjectCaptionLabel = new global::System.Windows.Forms.Label();
            this.fileMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.clearMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.websiteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip = new global::System.Windows.Forms.MenuStrip();
            this.toolbarPanel = new global::System.Windows.Forms.Panel();
            this.itemCountLabel = new global::System.Windows.Forms.Label();
            this.itemCountCaptionLabel = new global::System.Windows.Forms.Label();
            this.cancelButton = new global::System.Windows.Forms.Button();
            this.progressCaptionLabel = new global::System.Windows.Forms.Label();
            this.progressBar = new global::System.Windows.Forms.ProgressBar();
            this.progressPercentLabel = new global::System.Windows.Forms.Label();
            this.loadingLabel = new global::System.Windows.Forms.Label();
            this.buttonPanel = new global::System.Windows.Forms.Panel();
            this.logoPictureBox = new global::System.Windows.Forms.PictureBox();
            this.addFolderButton = new global::System.Windows.Forms.Button();
            this.addFilesButton = new global::System.Windows.Forms.Button();
            this.purchaseButton = new global::System.Windows.Forms.Button();
            this.exportButton = new global::System.Windows.Forms.Button();
            this.websiteButton = new global::System.Windows.Forms.Button();
            this.supportButton = new global::System.Windows.Forms.Button();
            this.licenseButton = new global::System.Windows.Forms.Button();
            this.aboutButton = new global::System.Windows.Forms.Button();
            this.mainSplitContainer = new global::System.Windows.Forms.SplitContainer();
            this.folderTree = new global::System.Windows.Forms.TreeView();
            this.iconImages = new global::System.Windows.Forms.ImageList(this.components);
            this.contentSplitContainer = new global::System.Windows.Forms.SplitContainer();
            this.leftIconBox = new global::System.Windows.Forms.PictureBox();
            this.selectAllCheckBox = new global::System.Windows.Forms.CheckBox();
            this.loadingPictureBox = new global::System.Windows.Forms.PictureBox();
            this.itemsGrid = new global::System.Windows.Forms.DataGridView();
            this.browserPanel = new global::System.Windows.Forms.Panel();
            this.gridPanel = new global::System.Windows.Forms.Panel();
            this.detailsPanel = new global::System.Windows.Forms.Panel();
            this.calendarPanel = new global::System.Windows.Forms.Panel();
            this.endTimeTextBox = new global::System.Windows.Forms.RichTextBox();
            this.startTimeTextBox = new global::System.Windows.Forms.RichTextBox();
            this.calendarLocationLabel = new global::System.Windows.Forms.Label();
            this.calendarSubjectLabel = new global::System.Windows.Forms.Label();
            this.calendarFolderLabel = new global::System.Windows.Forms.Label();
            this.calendarAttachmentsLabel = new global::System.Windows.Forms.Label();
            this.recurrenceLabel = new global::System.Windows.Forms.Label();
            this.calendarAttachmentsCaptionLabel = new global::System.Windows.Forms.Label();
            this.recurrenceCaptionLabel = new global::System.Windows.Forms.Label();
            this.endLinePanel = new global::System.Windows.Forms.Panel();
            this.startLinePanel = new global::System.Windows.Forms.Panel();
            this.endDateTextBox = new global::System.Windows.Forms.RichTextBox();
            this.startDateTextBox = new global::System.Windows.Forms.RichTextBox();
            this.endCaptionLabel = new global::System.Windows.Forms.Label();
            this.startCaptionLabel = new global::System.Windows.Forms.Label();
            this.calendarLocationCaptionLabel = new global::System.Windows.Forms.Label();
            this.calendarSubjectCaptionLabel = new global::System.Windows.Forms.Label();
            this.calendarFolderCaptionLabel = new global::System.Windows.Forms.Label();
            this.calendarBrowser = new global::System.Windows.Forms.WebBrowser();
            this.phoneTextBox = new global::System.Windows.Forms.RichTextBox();
            this.phoneTypeComboBox = new global::System.Windows.Forms.ComboBox();
            this.notesTextBox = new global::System.Windows.Forms.RichTextBox();
            this.emailTextBox = new global::System.Windows.Forms.RichTextBox();
            this.addressTextBox = new global::System.Windows.Forms.RichTextBox();
            this.addressTypeComboBox = new global::System.Windows.Forms.ComboBox();
            this.notesLinePanel = new global::System.Windows.Forms.Panel();
            this.notesCaptionLabel = new global::System.Windows.Forms.Label();
            this.emailLinePanel = new global::System.Windows.Forms.Panel();
            this.emailCaptionLabel = new global::System.Windows.Forms.Label();
            this.phoneLinePanel = new global::System.Windows.Forms.Panel();
            this.phoneCaptionLabel = new global::System.Windows.Forms.Label();
            this.addressLinePanel = new global::System.Windows.Forms.Panel();
            this.addressCaptionLabel = new global::System.Windows.Forms.Label();
            this.anniversaryTextBox = new global::System.Windows.Forms.RichTextBox();
            this.spouseTextBox = new global::System.Windows.Forms.RichTextBox();
            this.birthdayTextBox = new global::System.Windows.Forms.RichTextBox();
            this.nicknameTextBox = new global::System.Windows.Forms.RichTextBox();
            this.displayNameTextBox = new global::System.Windows.Forms.RichTextBox();
            this.anniversaryCaptionLabel = new global::System.Windows.Forms.Label();
            this.spouseCaptionLabel = new global::System.Windows.Forms.Label();
            this.birthdayCaptionLabel = new global::System.Windows.Forms.Label();
            this.nicknameCaptionLabel = new global::System.Windows.Forms.Label();
            this.displayNameCaptionLabel = new global::System.Windows.Forms.Label();
            this.personalLinePanel = new global::System.Windows.Forms.Panel();
            this.personalCaptionLabel = new global::System.Windows.Forms.Label();
            this.messageBrowser = new global::System.Windows.Forms.WebBrowser();
            this.loadWorker = new global::System.ComponentModel.BackgroundWorker();
            this.attachmentIconColumn = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.selectColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.typeIconColumn = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.flagIconColumn = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.indexColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subjectColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receivedColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.calendarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.headerPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.headerPanel.Controls.Add(this.dateLabel);
            this.headerPanel.Controls.Add(this.attachmentsLabel);
            this.headerPanel.Controls.Add(this.subjectLabel);
            this.headerPanel.Controls.Add(this.bccLabel);
            this.headerPanel.Controls.Add(this.ccLabel);
            this.headerPanel.Controls.Add(this.toLabel);
            this.headerPanel.Controls.Add(this.fromLabel);
            this.headerPanel.Controls.Add(this.moveFilesButton);
            this.headerPanel.Controls.Add(this.dateCaptionLabel);
            this.headerPanel.Controls.Add(this.bccCaptionLabel);
            this.headerPanel.Controls.Add(this.ccCaptionLabel);
            this.headerPanel.Controls.Add(this.attachmentsCaptionLabel);
            this.headerPanel.Controls.Add(this.toCaptionLabel);
            this.headerPanel.Controls.Add(this.fromCaptionLabel);
            this.headerPanel.Controls.Add(this.subjectCaptionLabel);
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
            // attachmentsLabel
            // 
            this.attachmentsLabel.AutoSize = true;
            this.attachmentsLabel.Location = new global::System.Drawing.Point(181, 127);
            this.attachmentsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.attachmentsLabel.Name = AppContainer.StringTable.Get(12852);
            this.attachmentsLabel.Size = new global::System.Drawing.Size(0, 17);
            this.attachmentsLabel.TabIndex = 56;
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
            // bccLabel
            // 
            this.bccLabel.AutoSize = true;
            this.bccLabel.Location = new global::System.Drawing.Point(181, 82);
            this.bccLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bccLabel.Name = AppContainer.StringTable.Get(12890);
            this.bccLabel.Size = new global::System.Drawing.Size(0, 17);
            this.bccLabel.TabIndex = 54;
            // 
            // ccLabel
            // 
            this.ccLabel.AutoSize = true;
            this.ccLabel.Location = new global::System.Drawing.Point(181, 62);
            this.ccLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ccLabel.Name = AppContainer.StringTable.Get(12911);
            this.ccLabel.Size = new global::System.Drawing.Size(0, 17);
            this.ccLabel.TabIndex = 53;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new global::System.Drawing.Point(181, 39);
            this.toLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toLabel.Name = AppContainer.StringTable.Get(12930);
            this.toLabel.Size = new global::System.Drawing.Size(0, 17);
            this.toLabel.TabIndex = 52;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new global::System.Drawing.Point(181, 15);
            this.fromLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fromLabel.Name = AppContainer.StringTable.Get(12947);
            this.fromLabel.Size = new global::System.Drawing.Size(0, 17);
            this.fromLabel.TabIndex = 51;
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
            // dateCaptionLabel
            // 
            this.dateCaptionLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.dateCaptionLabel.AutoSize = true;
            this.dateCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.dateCaptionLabel.Location = new global::System.Drawing.Point(650, 11);
            this.dateCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dateCaptionLabel.Name = AppContainer.StringTable.Get(13026);
            this.dateCaptionLabel.Size = new global::System.Drawing.Size(114, 23);
            this.dateCaptionLabel.TabIndex = 49;
            this.dateCaptionLabel.Text = AppContainer.StringTable.Get(13045);
            // 
            // bccCaptionLabel
            // 
            this.bccCaptionLabel.AutoSize = true;
            this.bccCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bccCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.bccCaptionLabel.Location = new global::System.Drawing.Point(32, 79);
            this.bccCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bccCaptionLabel.Name = AppContainer.StringTable.Get(13074);
            this.bccCaptionLabel.Size = new global::System.Drawing.Size(50, 23);
            this.bccCaptionLabel.TabIndex = 48;
            this.bccCaptionLabel.Text = AppContainer.StringTable.Get(13087);
            // 
            // ccCaptionLabel
            // 
            this.ccCaptionLabel.AutoSize = true;
            this.ccCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ccCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.ccCaptionLabel.Location = new global::System.Drawing.Point(32, 58);
            this.ccCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ccCaptionLabel.Name = AppContainer.StringTable.Get(13100);
            this.ccCaptionLabel.Size = new global::System.Drawing.Size(43, 23);
            this.ccCaptionLabel.TabIndex = 47;
            this.ccCaptionLabel.Text = AppContainer.StringTable.Get(13111);
            // 
            // attachmentsCaptionLabel
            // 
            this.attachmentsCaptionLabel.AutoSize = true;
            this.attachmentsCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attachmentsCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.attachmentsCaptionLabel.Location = new global::System.Drawing.Point(31, 123);
            this.attachmentsCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.attachmentsCaptionLabel.Name = AppContainer.StringTable.Get(13122);
            this.attachmentsCaptionLabel.Size = new global::System.Drawing.Size(116, 23);
            this.attachmentsCaptionLabel.TabIndex = 46;
            this.attachmentsCaptionLabel.Text = AppContainer.StringTable.Get(13149);
            // 
            // toCaptionLabel
            // 
            this.toCaptionLabel.AutoSize = true;
            this.toCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.toCaptionLabel.Location = new global::System.Drawing.Point(32, 36);
            this.toCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toCaptionLabel.Name = AppContainer.StringTable.Get(13176);
            this.toCaptionLabel.Size = new global::System.Drawing.Size(41, 23);
            this.toCaptionLabel.TabIndex = 44;
            this.toCaptionLabel.Text = AppContainer.StringTable.Get(13187);
            // 
            // fromCaptionLabel
            // 
            this.fromCaptionLabel.AutoSize = true;
            this.fromCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.fromCaptionLabel.Location = new global::System.Drawing.Point(32, 11);
            this.fromCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fromCaptionLabel.Name = AppContainer.StringTable.Get(13198);
            this.fromCaptionLabel.Size = new global::System.Drawing.Size(64, 23);
            this.fromCaptionLabel.TabIndex = 45;
            this.fromCaptionLabel.Text = AppContainer.StringTable.Get(13213);
            // 
            // subjectCaptionLabel
            // 
            this.subjectCaptionLabel.AutoSize = true;
            this.subjectCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3548), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subjectCaptionLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.subjectCaptionLabel.Location = new global::System.Drawing.Point(31, 101);
            this.subjectCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.subjectCaptionLabel.Name = AppContainer.StringTable.Get(13228);
            this.subjectCaptionLabel.Size = new global::System.Drawing.Size(80, 23);
            this.subjectCaptionLabel.TabIndex = 43;
            this.subjectCaptionLabel.Text = AppContainer.StringTable.Get(13249);
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.deleteMenuItem,
            this.exitMenuItem,
            this.clearMenuItem,
            this.supportMenuItem});
            this.fileMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.fileMenuItem.Name = AppContainer.StringTable.Get(13270);
            this.fileMenuItem.Size = new global::System.Drawing.Size(44, 24);
            this.fileMenuItem.Text = AppContainer.StringTable.Get(13313);
            this.fileMenuItem.Click += new global::System.EventHandler(this.UpdateMenuState);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13322))));
            this.openMenuItem.Name = AppContainer.StringTable.Get(13383);
            this.openMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.openMenuItem.Text = AppContainer.StringTable.Get(13432);
            this.openMenuItem.Click += new global::System.EventHandler(this.OnOpenPstMenuClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13449))));
            this.deleteMenuItem.Name = AppContainer.StringTable.Get(13514);
            this.deleteMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.deleteMenuItem.Text = AppContainer.StringTable.Get(13567);
            this.deleteMenuItem.Click += new global::System.EventHandler(this.OnDeleteNodeClicked);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13588))));
            this.exitMenuItem.Name = AppContainer.StringTable.Get(13643);
            this.exitMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.exitMenuItem.Text = AppContainer.StringTable.Get(13686);
            this.exitMenuItem.Click += new global::System.EventHandler(this.OnExitClicked);
            // 
            // clearMenuItem
            // 
            this.clearMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13695))));
            this.clearMenuItem.Name = AppContainer.StringTable.Get(13758);
            this.clearMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.clearMenuItem.Text = AppContainer.StringTable.Get(13809);
            this.clearMenuItem.Click += new global::System.EventHandler(this.OnClearTreeClicked);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(13828))));
            this.supportMenuItem.Name = AppContainer.StringTable.Get(13889);
            this.supportMenuItem.Size = new global::System.Drawing.Size(141, 24);
            this.supportMenuItem.Text = AppContainer.StringTable.Get(13938);
            this.supportMenuItem.Click += new global::System.EventHandler(this.OnSupportLinkClicked);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.websiteMenuItem});
            this.helpMenuItem.ForeColor = global::System.Drawing.Color.Black;
            this.helpMenuItem.Name = AppContainer.StringTable.Get(13953);
            this.helpMenuItem.Size = new global::System.Drawing.Size(53, 24);
            this.helpMenuItem.Text = AppContainer.StringTable.Get(13996);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14005))));
            this.aboutMenuItem.Name = AppContainer.StringTable.Get(14066);
            this.aboutMenuItem.Size = new global::System.Drawing.Size(172, 24);
            this.aboutMenuItem.Text = AppContainer.StringTable.Get(14115);
            this.aboutMenuItem.Click += new global::System.EventHandler(this.OnAboutClicked);
            // 
            // websiteMenuItem
            // 
            this.websiteMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14132))));
            this.websiteMenuItem.Name = AppContainer.StringTable.Get(14203);
            this.websiteMenuItem.Size = new global::System.Drawing.Size(172, 24);
            this.websiteMenuItem.Text = AppContainer.StringTable.Get(14262);
            this.websiteMenuItem.Click += new global::System.EventHandler(this.OnWebsiteClicked);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = global::System.Drawing.Color.DarkOrange;
            this.mainMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.helpMenuItem});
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
            this.toolbarPanel.Controls.Add(this.itemCountLabel);
            this.toolbarPanel.Controls.Add(this.itemCountCaptionLabel);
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
            // itemCountLabel
            // 
            this.itemCountLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.itemCountLabel.AutoSize = true;
            this.itemCountLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3472), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemCountLabel.ForeColor = global::System.Drawing.Color.DarkGreen;
            this.itemCountLabel.Location = new global::System.Drawing.Point(1040, 7);
            this.itemCountLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.itemCountLabel.Name = AppContainer.StringTable.Get(14323);
            this.itemCountLabel.Size = new global::System.Drawing.Size(17, 19);
            this.itemCountLabel.TabIndex = 50;
            this.itemCountLabel.Text = AppContainer.StringTable.Get(14346);
            this.itemCountLabel.Visible = false;
            // 
            // itemCountCaptionLabel
            // 
            this.itemCountCaptionLabel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.itemCountCaptionLabel.AutoSize = true;
            this.itemCountCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(3472), 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemCountCaptionLabel.ForeColor = global::System.Drawing.Color.DarkGreen;
            this.itemCountCaptionLabel.Location = new global::System.Drawing.Point(901, 7);
            this.itemCountCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.itemCountCaptionLabel.Name = AppContainer.StringTable.Get(14349);
            this.itemCountCaptionLabel.Size = new global::System.Drawing.Size(129, 20);
            this.itemCountCaptionLabel.TabIndex = 49;
            this.itemCountCaptionLabel.Text = AppContainer.StringTable.Get(14376);
            this.itemCountCaptionLabel.Visible = false;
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
            this.cancelButton.Click += new global::System.EventHandler(this.OnCancelLoadingClick);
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
            this.buttonPanel.Controls.Add(this.addFolderButton);
            this.buttonPanel.Controls.Add(this.addFilesButton);
            this.buttonPanel.Controls.Add(this.purchaseButton);
            this.buttonPanel.Controls.Add(this.exportButton);
            this.buttonPanel.Controls.Add(this.websiteButton);
            this.buttonPanel.Controls.Add(this.supportButton);
            this.buttonPanel.Controls.Add(this.licenseButton);
            this.buttonPanel.Controls.Add(this.aboutButton);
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
            // addFolderButton
            // 
            this.addFolderButton.AutoSize = true;
            this.addFolderButton.BackColor = global::System.Drawing.Color.Transparent;
            this.addFolderButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.addFolderButton.FlatAppearance.BorderSize = 0;
            this.addFolderButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.addFolderButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addFolderButton.ForeColor = global::System.Drawing.Color.Black;
            this.addFolderButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14508))));
            this.addFolderButton.Location = new global::System.Drawing.Point(144, 0);
            this.addFolderButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.addFolderButton.Name = AppContainer.StringTable.Get(14545);
            this.addFolderButton.Size = new global::System.Drawing.Size(113, 77);
            this.addFolderButton.TabIndex = 33;
            this.addFolderButton.Text = AppContainer.StringTable.Get(14570);
            this.addFolderButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.addFolderButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addFolderButton.UseVisualStyleBackColor = false;
            this.addFolderButton.Click += new global::System.EventHandler(this.OnAddPstFolderClick);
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
            this.addFilesButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14597))));
            this.addFilesButton.Location = new global::System.Drawing.Point(4, 0);
            this.addFilesButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.addFilesButton.Name = AppContainer.StringTable.Get(14630);
            this.addFilesButton.Size = new global::System.Drawing.Size(132, 82);
            this.addFilesButton.TabIndex = 32;
            this.addFilesButton.Text = AppContainer.StringTable.Get(14651);
            this.addFilesButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.addFilesButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addFilesButton.UseVisualStyleBackColor = false;
            this.addFilesButton.Click += new global::System.EventHandler(this.OnAddPstFilesClick);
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
            // exportButton
            // 
            this.exportButton.AutoSize = true;
            this.exportButton.BackColor = global::System.Drawing.Color.Transparent;
            this.exportButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.exportButton.FlatAppearance.BorderSize = 0;
            this.exportButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.exportButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportButton.ForeColor = global::System.Drawing.Color.Black;
            this.exportButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14755))));
            this.exportButton.Location = new global::System.Drawing.Point(276, 0);
            this.exportButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.exportButton.Name = AppContainer.StringTable.Get(14786);
            this.exportButton.Size = new global::System.Drawing.Size(102, 82);
            this.exportButton.TabIndex = 30;
            this.exportButton.Text = AppContainer.StringTable.Get(9294);
            this.exportButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.exportButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.exportButton.UseVisualStyleBackColor = false;
            this.exportButton.Click += new global::System.EventHandler(this.OnExportSelectedClick);
            // 
            // websiteButton
            // 
            this.websiteButton.AutoSize = true;
            this.websiteButton.BackColor = global::System.Drawing.Color.Transparent;
            this.websiteButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.websiteButton.FlatAppearance.BorderSize = 0;
            this.websiteButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.websiteButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.websiteButton.ForeColor = global::System.Drawing.Color.Black;
            this.websiteButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14805))));
            this.websiteButton.Location = new global::System.Drawing.Point(386, 0);
            this.websiteButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.websiteButton.Name = AppContainer.StringTable.Get(14832);
            this.websiteButton.Size = new global::System.Drawing.Size(68, 81);
            this.websiteButton.TabIndex = 29;
            this.websiteButton.Text = AppContainer.StringTable.Get(13996);
            this.websiteButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.websiteButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.websiteButton.UseVisualStyleBackColor = false;
            this.websiteButton.Click += new global::System.EventHandler(this.OnWebsiteLinkClick);
            // 
            // supportButton
            // 
            this.supportButton.AutoSize = true;
            this.supportButton.BackColor = global::System.Drawing.Color.Transparent;
            this.supportButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.supportButton.FlatAppearance.BorderSize = 0;
            this.supportButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.supportButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supportButton.ForeColor = global::System.Drawing.Color.Black;
            this.supportButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14847))));
            this.supportButton.Location = new global::System.Drawing.Point(471, 0);
            this.supportButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.supportButton.Name = AppContainer.StringTable.Get(14872);
            this.supportButton.Size = new global::System.Drawing.Size(106, 82);
            this.supportButton.TabIndex = 28;
            this.supportButton.Text = AppContainer.StringTable.Get(14885);
            this.supportButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.supportButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.supportButton.UseVisualStyleBackColor = false;
            this.supportButton.Click += new global::System.EventHandler(this.OnSupportLinkClick);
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
            // aboutButton
            // 
            this.aboutButton.AutoSize = true;
            this.aboutButton.BackColor = global::System.Drawing.Color.Transparent;
            this.aboutButton.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.aboutButton.FlatAppearance.BorderSize = 0;
            this.aboutButton.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.aboutButton.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4628), 10.2F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aboutButton.ForeColor = global::System.Drawing.Color.Black;
            this.aboutButton.Image = ((global::System.Drawing.Image)(resources.GetObject(AppContainer.StringTable.Get(14948))));
            this.aboutButton.Location = new global::System.Drawing.Point(590, 0);
            this.aboutButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.aboutButton.Name = AppContainer.StringTable.Get(14977);
            this.aboutButton.Size = new global::System.Drawing.Size(92, 84);
            this.aboutButton.TabIndex = 26;
            this.aboutButton.Text = AppContainer.StringTable.Get(14994);
            this.aboutButton.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.aboutButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aboutButton.UseVisualStyleBackColor = false;
            this.aboutButton.Click += new global::System.EventHandler(this.OnAboutClick);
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
            this.contentSplitContainer.Panel1.Controls.Add(this.selectAllCheckBox);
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
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoSize = true;
            this.selectAllCheckBox.BackColor = global::System.Drawing.Color.DodgerBlue;
            this.selectAllCheckBox.Location = new global::System.Drawing.Point(19, 5);
            this.selectAllCheckBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.selectAllCheckBox.Name = AppContainer.StringTable.Get(15761);
            this.selectAllCheckBox.Size = new global::System.Drawing.Size(18, 17);
            this.selectAllCheckBox.TabIndex = 45;
            this.selectAllCheckBox.UseVisualStyleBackColor = false;
            this.selectAllCheckBox.CheckedChanged += new global::System.EventHandler(this.OnSelectAllCheckedChanged);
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
            this.indexColumn,
            this.senderColumn,
            this.toColumn,
            this.subjectColumn,
            this.sentColumn,
            this.receivedColumn});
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
            this.itemsGrid.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellContentClick);
            this.itemsGrid.CellEnter += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEnter);
            this.itemsGrid.CellMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellMouseClick);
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
            this.detailsPanel.Controls.Add(this.calendarPanel);
            this.detailsPanel.Controls.Add(this.phoneTextBox);
            this.detailsPanel.Controls.Add(this.phoneTypeComboBox);
            this.detailsPanel.Controls.Add(this.notesTextBox);
            this.detailsPanel.Controls.Add(this.emailTextBox);
            this.detailsPanel.Controls.Add(this.addressTextBox);
            this.detailsPanel.Controls.Add(this.addressTypeComboBox);
            this.detailsPanel.Controls.Add(this.notesLinePanel);
            this.detailsPanel.Controls.Add(this.notesCaptionLabel);
            this.detailsPanel.Controls.Add(this.emailLinePanel);
            this.detailsPanel.Controls.Add(this.emailCaptionLabel);
            this.detailsPanel.Controls.Add(this.phoneLinePanel);
            this.detailsPanel.Controls.Add(this.phoneCaptionLabel);
            this.detailsPanel.Controls.Add(this.addressLinePanel);
            this.detailsPanel.Controls.Add(this.addressCaptionLabel);
            this.detailsPanel.Controls.Add(this.anniversaryTextBox);
            this.detailsPanel.Controls.Add(this.spouseTextBox);
            this.detailsPanel.Controls.Add(this.birthdayTextBox);
            this.detailsPanel.Controls.Add(this.nicknameTextBox);
            this.detailsPanel.Controls.Add(this.displayNameTextBox);
            this.detailsPanel.Controls.Add(this.anniversaryCaptionLabel);
            this.detailsPanel.Controls.Add(this.spouseCaptionLabel);
            this.detailsPanel.Controls.Add(this.birthdayCaptionLabel);
            this.detailsPanel.Controls.Add(this.nicknameCaptionLabel);
            this.detailsPanel.Controls.Add(this.displayNameCaptionLabel);
            this.detailsPanel.Controls.Add(this.personalLinePanel);
            this.detailsPanel.Controls.Add(this.personalCaptionLabel);
            this.detailsPanel.Location = new global::System.Drawing.Point(0, 0);
            this.detailsPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.detailsPanel.Name = AppContainer.StringTable.Get(15871);
            this.detailsPanel.Size = new global::System.Drawing.Size(1141, 278);
            this.detailsPanel.TabIndex = 49;
            // 
            // calendarPanel
            // 
            this.calendarPanel.BackColor = global::System.Drawing.Color.AliceBlue;
            this.calendarPanel.Controls.Add(this.endTimeTextBox);
            this.calendarPanel.Controls.Add(this.startTimeTextBox);
            this.calendarPanel.Controls.Add(this.calendarLocationLabel);
            this.calendarPanel.Controls.Add(this.calendarSubjectLabel);
            this.calendarPanel.Controls.Add(this.calendarFolderLabel);
            this.calendarPanel.Controls.Add(this.calendarAttachmentsLabel);
            this.calendarPanel.Controls.Add(this.recurrenceLabel);
            this.calendarPanel.Controls.Add(this.calendarAttachmentsCaptionLabel);
            this.calendarPanel.Controls.Add(this.recurrenceCaptionLabel);
            this.calendarPanel.Controls.Add(this.endLinePanel);
            this.calendarPanel.Controls.Add(this.startLinePanel);
            this.calendarPanel.Controls.Add(this.endDateTextBox);
            this.calendarPanel.Controls.Add(this.startDateTextBox);
            this.calendarPanel.Controls.Add(this.endCaptionLabel);
            this.calendarPanel.Controls.Add(this.startCaptionLabel);
            this.calendarPanel.Controls.Add(this.calendarLocationCaptionLabel);
            this.calendarPanel.Controls.Add(this.calendarSubjectCaptionLabel);
            this.calendarPanel.Controls.Add(this.calendarFolderCaptionLabel);
            this.calendarPanel.Controls.Add(this.calendarBrowser);
            this.calendarPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.calendarPanel.Location = new global::System.Drawing.Point(0, 0);
            this.calendarPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.calendarPanel.Name = AppContainer.StringTable.Get(15890);
            this.calendarPanel.Size = new global::System.Drawing.Size(1141, 278);
            this.calendarPanel.TabIndex = 51;
            // 
            // endTimeTextBox
            // 
            this.endTimeTextBox.Enabled = false;
            this.endTimeTextBox.Location = new global::System.Drawing.Point(632, 153);
            this.endTimeTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.endTimeTextBox.Name = AppContainer.StringTable.Get(15913);
            this.endTimeTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.endTimeTextBox.TabIndex = 34;
            this.endTimeTextBox.Text = "";
            // 
            // startTimeTextBox
            // 
            this.startTimeTextBox.Enabled = false;
            this.startTimeTextBox.Location = new global::System.Drawing.Point(632, 106);
            this.startTimeTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.startTimeTextBox.Name = AppContainer.StringTable.Get(15932);
            this.startTimeTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.startTimeTextBox.TabIndex = 33;
            this.startTimeTextBox.Text = "";
            // 
            // calendarLocationLabel
            // 
            this.calendarLocationLabel.AutoSize = true;
            this.calendarLocationLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarLocationLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarLocationLabel.Location = new global::System.Drawing.Point(173, 68);
            this.calendarLocationLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarLocationLabel.Name = AppContainer.StringTable.Get(15953);
            this.calendarLocationLabel.Size = new global::System.Drawing.Size(0, 18);
            this.calendarLocationLabel.TabIndex = 32;
            // 
            // calendarSubjectLabel
            // 
            this.calendarSubjectLabel.AutoSize = true;
            this.calendarSubjectLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarSubjectLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarSubjectLabel.Location = new global::System.Drawing.Point(173, 39);
            this.calendarSubjectLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarSubjectLabel.Name = AppContainer.StringTable.Get(15966);
            this.calendarSubjectLabel.Size = new global::System.Drawing.Size(0, 18);
            this.calendarSubjectLabel.TabIndex = 31;
            // 
            // calendarFolderLabel
            // 
            this.calendarFolderLabel.AutoSize = true;
            this.calendarFolderLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarFolderLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarFolderLabel.Location = new global::System.Drawing.Point(173, 9);
            this.calendarFolderLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarFolderLabel.Name = AppContainer.StringTable.Get(15985);
            this.calendarFolderLabel.Size = new global::System.Drawing.Size(0, 18);
            this.calendarFolderLabel.TabIndex = 30;
            // 
            // calendarAttachmentsLabel
            // 
            this.calendarAttachmentsLabel.AutoSize = true;
            this.calendarAttachmentsLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarAttachmentsLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarAttachmentsLabel.Location = new global::System.Drawing.Point(173, 229);
            this.calendarAttachmentsLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarAttachmentsLabel.Name = AppContainer.StringTable.Get(16000);
            this.calendarAttachmentsLabel.Size = new global::System.Drawing.Size(0, 18);
            this.calendarAttachmentsLabel.TabIndex = 29;
            // 
            // recurrenceLabel
            // 
            this.recurrenceLabel.AutoSize = true;
            this.recurrenceLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.recurrenceLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recurrenceLabel.Location = new global::System.Drawing.Point(173, 193);
            this.recurrenceLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recurrenceLabel.Name = AppContainer.StringTable.Get(16023);
            this.recurrenceLabel.Size = new global::System.Drawing.Size(0, 18);
            this.recurrenceLabel.TabIndex = 28;
            // 
            // calendarAttachmentsCaptionLabel
            // 
            this.calendarAttachmentsCaptionLabel.AutoSize = true;
            this.calendarAttachmentsCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarAttachmentsCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarAttachmentsCaptionLabel.Location = new global::System.Drawing.Point(20, 229);
            this.calendarAttachmentsCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarAttachmentsCaptionLabel.Name = AppContainer.StringTable.Get(16038);
            this.calendarAttachmentsCaptionLabel.Size = new global::System.Drawing.Size(108, 18);
            this.calendarAttachmentsCaptionLabel.TabIndex = 27;
            this.calendarAttachmentsCaptionLabel.Text = AppContainer.StringTable.Get(16053);
            // 
            // recurrenceCaptionLabel
            // 
            this.recurrenceCaptionLabel.AutoSize = true;
            this.recurrenceCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.recurrenceCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recurrenceCaptionLabel.Location = new global::System.Drawing.Point(20, 193);
            this.recurrenceCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.recurrenceCaptionLabel.Name = AppContainer.StringTable.Get(16084);
            this.recurrenceCaptionLabel.Size = new global::System.Drawing.Size(93, 18);
            this.recurrenceCaptionLabel.TabIndex = 26;
            this.recurrenceCaptionLabel.Text = AppContainer.StringTable.Get(16099);
            // 
            // endLinePanel
            // 
            this.endLinePanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.endLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.endLinePanel.Location = new global::System.Drawing.Point(20, 140);
            this.endLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.endLinePanel.Name = AppContainer.StringTable.Get(16124);
            this.endLinePanel.Size = new global::System.Drawing.Size(1115, 2);
            this.endLinePanel.TabIndex = 25;
            // 
            // startLinePanel
            // 
            this.startLinePanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.startLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.startLinePanel.Location = new global::System.Drawing.Point(20, 95);
            this.startLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.startLinePanel.Name = AppContainer.StringTable.Get(16139);
            this.startLinePanel.Size = new global::System.Drawing.Size(1115, 2);
            this.startLinePanel.TabIndex = 14;
            // 
            // endDateTextBox
            // 
            this.endDateTextBox.Enabled = false;
            this.endDateTextBox.Location = new global::System.Drawing.Point(177, 153);
            this.endDateTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.endDateTextBox.Name = AppContainer.StringTable.Get(16154);
            this.endDateTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.endDateTextBox.TabIndex = 12;
            this.endDateTextBox.Text = "";
            // 
            // startDateTextBox
            // 
            this.startDateTextBox.Enabled = false;
            this.startDateTextBox.Location = new global::System.Drawing.Point(177, 107);
            this.startDateTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.startDateTextBox.Name = AppContainer.StringTable.Get(16173);
            this.startDateTextBox.Size = new global::System.Drawing.Size(348, 24);
            this.startDateTextBox.TabIndex = 11;
            this.startDateTextBox.Text = "";
            // 
            // endCaptionLabel
            // 
            this.endCaptionLabel.AutoSize = true;
            this.endCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.endCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endCaptionLabel.Location = new global::System.Drawing.Point(20, 154);
            this.endCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.endCaptionLabel.Name = AppContainer.StringTable.Get(16194);
            this.endCaptionLabel.Size = new global::System.Drawing.Size(79, 18);
            this.endCaptionLabel.TabIndex = 6;
            this.endCaptionLabel.Text = AppContainer.StringTable.Get(16209);
            // 
            // startCaptionLabel
            // 
            this.startCaptionLabel.AutoSize = true;
            this.startCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.startCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startCaptionLabel.Location = new global::System.Drawing.Point(20, 108);
            this.startCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.startCaptionLabel.Name = AppContainer.StringTable.Get(16230);
            this.startCaptionLabel.Size = new global::System.Drawing.Size(84, 18);
            this.startCaptionLabel.TabIndex = 5;
            this.startCaptionLabel.Text = AppContainer.StringTable.Get(16245);
            // 
            // calendarLocationCaptionLabel
            // 
            this.calendarLocationCaptionLabel.AutoSize = true;
            this.calendarLocationCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarLocationCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarLocationCaptionLabel.Location = new global::System.Drawing.Point(20, 65);
            this.calendarLocationCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarLocationCaptionLabel.Name = AppContainer.StringTable.Get(16270);
            this.calendarLocationCaptionLabel.Size = new global::System.Drawing.Size(73, 18);
            this.calendarLocationCaptionLabel.TabIndex = 4;
            this.calendarLocationCaptionLabel.Text = AppContainer.StringTable.Get(16285);
            // 
            // calendarSubjectCaptionLabel
            // 
            this.calendarSubjectCaptionLabel.AutoSize = true;
            this.calendarSubjectCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarSubjectCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarSubjectCaptionLabel.Location = new global::System.Drawing.Point(20, 37);
            this.calendarSubjectCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarSubjectCaptionLabel.Name = AppContainer.StringTable.Get(16306);
            this.calendarSubjectCaptionLabel.Size = new global::System.Drawing.Size(65, 18);
            this.calendarSubjectCaptionLabel.TabIndex = 3;
            this.calendarSubjectCaptionLabel.Text = AppContainer.StringTable.Get(2923);
            // 
            // calendarFolderCaptionLabel
            // 
            this.calendarFolderCaptionLabel.AutoSize = true;
            this.calendarFolderCaptionLabel.BackColor = global::System.Drawing.Color.Transparent;
            this.calendarFolderCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarFolderCaptionLabel.Location = new global::System.Drawing.Point(20, 9);
            this.calendarFolderCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.calendarFolderCaptionLabel.Name = AppContainer.StringTable.Get(16321);
            this.calendarFolderCaptionLabel.Size = new global::System.Drawing.Size(46, 18);
            this.calendarFolderCaptionLabel.TabIndex = 2;
            this.calendarFolderCaptionLabel.Text = AppContainer.StringTable.Get(16336);
            // 
            // calendarBrowser
            // 
            this.calendarBrowser.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.calendarBrowser.Location = new global::System.Drawing.Point(0, 0);
            this.calendarBrowser.Margin = new global::System.Windows.Forms.Padding(4);
            this.calendarBrowser.MinimumSize = new global::System.Drawing.Size(27, 25);
            this.calendarBrowser.Name = AppContainer.StringTable.Get(16349);
            this.calendarBrowser.Size = new global::System.Drawing.Size(1141, 278);
            this.calendarBrowser.TabIndex = 35;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.phoneTextBox.Enabled = false;
            this.phoneTextBox.Location = new global::System.Drawing.Point(787, 31);
            this.phoneTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.phoneTextBox.Name = AppContainer.StringTable.Get(16372);
            this.phoneTextBox.Size = new global::System.Drawing.Size(347, 25);
            this.phoneTextBox.TabIndex = 26;
            this.phoneTextBox.Text = "";
            // 
            // phoneTypeComboBox
            // 
            this.phoneTypeComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.phoneTypeComboBox.FormattingEnabled = true;
            this.phoneTypeComboBox.Location = new global::System.Drawing.Point(603, 30);
            this.phoneTypeComboBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.phoneTypeComboBox.Name = AppContainer.StringTable.Get(16395);
            this.phoneTypeComboBox.Size = new global::System.Drawing.Size(168, 24);
            this.phoneTypeComboBox.TabIndex = 25;
            this.phoneTypeComboBox.SelectedIndexChanged += new global::System.EventHandler(this.OnPhoneTypeChanged);
            // 
            // notesTextBox
            // 
            this.notesTextBox.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.notesTextBox.Enabled = false;
            this.notesTextBox.Location = new global::System.Drawing.Point(603, 192);
            this.notesTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.notesTextBox.Name = AppContainer.StringTable.Get(16416);
            this.notesTextBox.Size = new global::System.Drawing.Size(533, 63);
            this.notesTextBox.TabIndex = 24;
            this.notesTextBox.Text = "";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left);
            this.emailTextBox.Enabled = false;
            this.emailTextBox.Location = new global::System.Drawing.Point(200, 272);
            this.emailTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.emailTextBox.Name = AppContainer.StringTable.Get(16433);
            this.emailTextBox.Size = new global::System.Drawing.Size(393, 0);
            this.emailTextBox.TabIndex = 23;
            this.emailTextBox.Text = "";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Enabled = false;
            this.addressTextBox.Location = new global::System.Drawing.Point(200, 191);
            this.addressTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.addressTextBox.Name = AppContainer.StringTable.Get(16450);
            this.addressTextBox.Size = new global::System.Drawing.Size(393, 64);
            this.addressTextBox.TabIndex = 22;
            this.addressTextBox.Text = "";
            // 
            // addressTypeComboBox
            // 
            this.addressTypeComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addressTypeComboBox.FormattingEnabled = true;
            this.addressTypeComboBox.Location = new global::System.Drawing.Point(15, 192);
            this.addressTypeComboBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.addressTypeComboBox.Name = AppContainer.StringTable.Get(16467);
            this.addressTypeComboBox.Size = new global::System.Drawing.Size(168, 24);
            this.addressTypeComboBox.TabIndex = 21;
            this.addressTypeComboBox.SelectedIndexChanged += new global::System.EventHandler(this.OnAddressTypeChanged);
            // 
            // notesLinePanel
            // 
            this.notesLinePanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.notesLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.notesLinePanel.Location = new global::System.Drawing.Point(653, 181);
            this.notesLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.notesLinePanel.Name = AppContainer.StringTable.Get(16484);
            this.notesLinePanel.Size = new global::System.Drawing.Size(481, 2);
            this.notesLinePanel.TabIndex = 20;
            // 
            // notesCaptionLabel
            // 
            this.notesCaptionLabel.AutoSize = true;
            this.notesCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesCaptionLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.notesCaptionLabel.Location = new global::System.Drawing.Point(599, 170);
            this.notesCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.notesCaptionLabel.Name = AppContainer.StringTable.Get(16497);
            this.notesCaptionLabel.Size = new global::System.Drawing.Size(48, 18);
            this.notesCaptionLabel.TabIndex = 19;
            this.notesCaptionLabel.Text = AppContainer.StringTable.Get(16512);
            // 
            // emailLinePanel
            // 
            this.emailLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.emailLinePanel.Location = new global::System.Drawing.Point(96, 263);
            this.emailLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.emailLinePanel.Name = AppContainer.StringTable.Get(16525);
            this.emailLinePanel.Size = new global::System.Drawing.Size(500, 2);
            this.emailLinePanel.TabIndex = 18;
            // 
            // emailCaptionLabel
            // 
            this.emailCaptionLabel.AutoSize = true;
            this.emailCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailCaptionLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.emailCaptionLabel.Location = new global::System.Drawing.Point(13, 252);
            this.emailCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.emailCaptionLabel.Name = AppContainer.StringTable.Get(4639);
            this.emailCaptionLabel.Size = new global::System.Drawing.Size(61, 18);
            this.emailCaptionLabel.TabIndex = 17;
            this.emailCaptionLabel.Text = AppContainer.StringTable.Get(16538);
            // 
            // phoneLinePanel
            // 
            this.phoneLinePanel.Anchor = ((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right);
            this.phoneLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.phoneLinePanel.Location = new global::System.Drawing.Point(740, 17);
            this.phoneLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.phoneLinePanel.Name = AppContainer.StringTable.Get(16555);
            this.phoneLinePanel.Size = new global::System.Drawing.Size(395, 2);
            this.phoneLinePanel.TabIndex = 16;
            // 
            // phoneCaptionLabel
            // 
            this.phoneCaptionLabel.AutoSize = true;
            this.phoneCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phoneCaptionLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.phoneCaptionLabel.Location = new global::System.Drawing.Point(599, 6);
            this.phoneCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.phoneCaptionLabel.Name = AppContainer.StringTable.Get(4654);
            this.phoneCaptionLabel.Size = new global::System.Drawing.Size(117, 18);
            this.phoneCaptionLabel.TabIndex = 15;
            this.phoneCaptionLabel.Text = AppContainer.StringTable.Get(16568);
            // 
            // addressLinePanel
            // 
            this.addressLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.addressLinePanel.Location = new global::System.Drawing.Point(93, 181);
            this.addressLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.addressLinePanel.Name = AppContainer.StringTable.Get(16603);
            this.addressLinePanel.Size = new global::System.Drawing.Size(503, 2);
            this.addressLinePanel.TabIndex = 14;
            // 
            // addressCaptionLabel
            // 
            this.addressCaptionLabel.AutoSize = true;
            this.addressCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressCaptionLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.addressCaptionLabel.Location = new global::System.Drawing.Point(11, 170);
            this.addressCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.addressCaptionLabel.Name = AppContainer.StringTable.Get(16616);
            this.addressCaptionLabel.Size = new global::System.Drawing.Size(70, 18);
            this.addressCaptionLabel.TabIndex = 13;
            this.addressCaptionLabel.Text = AppContainer.StringTable.Get(16631);
            // 
            // anniversaryTextBox
            // 
            this.anniversaryTextBox.Enabled = false;
            this.anniversaryTextBox.Location = new global::System.Drawing.Point(200, 148);
            this.anniversaryTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.anniversaryTextBox.Name = AppContainer.StringTable.Get(16650);
            this.anniversaryTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.anniversaryTextBox.TabIndex = 12;
            this.anniversaryTextBox.Text = "";
            // 
            // spouseTextBox
            // 
            this.spouseTextBox.Enabled = false;
            this.spouseTextBox.Location = new global::System.Drawing.Point(200, 117);
            this.spouseTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.spouseTextBox.Name = AppContainer.StringTable.Get(16669);
            this.spouseTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.spouseTextBox.TabIndex = 11;
            this.spouseTextBox.Text = "";
            // 
            // birthdayTextBox
            // 
            this.birthdayTextBox.Enabled = false;
            this.birthdayTextBox.Location = new global::System.Drawing.Point(200, 87);
            this.birthdayTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.birthdayTextBox.Name = AppContainer.StringTable.Get(16688);
            this.birthdayTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.birthdayTextBox.TabIndex = 10;
            this.birthdayTextBox.Text = "";
            // 
            // nicknameTextBox
            // 
            this.nicknameTextBox.Enabled = false;
            this.nicknameTextBox.Location = new global::System.Drawing.Point(200, 59);
            this.nicknameTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.nicknameTextBox.Name = AppContainer.StringTable.Get(16703);
            this.nicknameTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.nicknameTextBox.TabIndex = 9;
            this.nicknameTextBox.Text = "";
            // 
            // displayNameTextBox
            // 
            this.displayNameTextBox.Enabled = false;
            this.displayNameTextBox.Location = new global::System.Drawing.Point(200, 31);
            this.displayNameTextBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.displayNameTextBox.Name = AppContainer.StringTable.Get(16726);
            this.displayNameTextBox.Size = new global::System.Drawing.Size(393, 24);
            this.displayNameTextBox.TabIndex = 8;
            this.displayNameTextBox.Text = "";
            // 
            // anniversaryCaptionLabel
            // 
            this.anniversaryCaptionLabel.AutoSize = true;
            this.anniversaryCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.anniversaryCaptionLabel.Location = new global::System.Drawing.Point(20, 149);
            this.anniversaryCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.anniversaryCaptionLabel.Name = AppContainer.StringTable.Get(9762);
            this.anniversaryCaptionLabel.Size = new global::System.Drawing.Size(92, 18);
            this.anniversaryCaptionLabel.TabIndex = 6;
            this.anniversaryCaptionLabel.Text = AppContainer.StringTable.Get(16743);
            // 
            // spouseCaptionLabel
            // 
            this.spouseCaptionLabel.AutoSize = true;
            this.spouseCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spouseCaptionLabel.Location = new global::System.Drawing.Point(20, 118);
            this.spouseCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.spouseCaptionLabel.Name = AppContainer.StringTable.Get(16770);
            this.spouseCaptionLabel.Size = new global::System.Drawing.Size(67, 18);
            this.spouseCaptionLabel.TabIndex = 5;
            this.spouseCaptionLabel.Text = AppContainer.StringTable.Get(16785);
            // 
            // birthdayCaptionLabel
            // 
            this.birthdayCaptionLabel.AutoSize = true;
            this.birthdayCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.birthdayCaptionLabel.Location = new global::System.Drawing.Point(20, 89);
            this.birthdayCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.birthdayCaptionLabel.Name = AppContainer.StringTable.Get(9699);
            this.birthdayCaptionLabel.Size = new global::System.Drawing.Size(81, 18);
            this.birthdayCaptionLabel.TabIndex = 4;
            this.birthdayCaptionLabel.Text = AppContainer.StringTable.Get(16802);
            // 
            // nicknameCaptionLabel
            // 
            this.nicknameCaptionLabel.AutoSize = true;
            this.nicknameCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nicknameCaptionLabel.Location = new global::System.Drawing.Point(20, 60);
            this.nicknameCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nicknameCaptionLabel.Name = AppContainer.StringTable.Get(16827);
            this.nicknameCaptionLabel.Size = new global::System.Drawing.Size(90, 18);
            this.nicknameCaptionLabel.TabIndex = 3;
            this.nicknameCaptionLabel.Text = AppContainer.StringTable.Get(16840);
            // 
            // displayNameCaptionLabel
            // 
            this.displayNameCaptionLabel.AutoSize = true;
            this.displayNameCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayNameCaptionLabel.Location = new global::System.Drawing.Point(20, 30);
            this.displayNameCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayNameCaptionLabel.Name = AppContainer.StringTable.Get(16863);
            this.displayNameCaptionLabel.Size = new global::System.Drawing.Size(56, 18);
            this.displayNameCaptionLabel.TabIndex = 2;
            this.displayNameCaptionLabel.Text = AppContainer.StringTable.Get(16876);
            // 
            // personalLinePanel
            // 
            this.personalLinePanel.BackColor = global::System.Drawing.Color.Chocolate;
            this.personalLinePanel.Location = new global::System.Drawing.Point(152, 16);
            this.personalLinePanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.personalLinePanel.Name = AppContainer.StringTable.Get(4615);
            this.personalLinePanel.Size = new global::System.Drawing.Size(443, 2);
            this.personalLinePanel.TabIndex = 1;
            // 
            // personalCaptionLabel
            // 
            this.personalCaptionLabel.AutoSize = true;
            this.personalCaptionLabel.Font = new global::System.Drawing.Font(AppContainer.StringTable.Get(4268), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.personalCaptionLabel.ForeColor = global::System.Drawing.Color.Chocolate;
            this.personalCaptionLabel.Location = new global::System.Drawing.Point(11, 5);
            this.personalCaptionLabel.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.personalCaptionLabel.Name = AppContainer.StringTable.Get(16889);
            this.personalCaptionLabel.Size = new global::System.Drawing.Size(124, 18);
            this.personalCaptionLabel.TabIndex = 0;
            this.personalCaptionLabel.Text = AppContainer.StringTable.Get(16902);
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
            // indexColumn
            // 
            this.indexColumn.FillWeight = 50F;
            this.indexColumn.HeaderText = AppContainer.StringTable.Get(12652);
            this.indexColumn.MinimumWidth = 50;
            this.indexColumn.Name = AppContainer.StringTable.Get(17131);
            this.indexColumn.ReadOnly = true;
            this.indexColumn.Width = 50;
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
            // toColumn
            // 
            this.toColumn.FillWeight = 60F;
            this.toColumn.HeaderText = AppContainer.StringTable.Get(17161);
            this.toColumn.MinimumWidth = 60;
            this.toColumn.Name = AppContainer.StringTable.Get(17166);
            this.toColumn.ReadOnly = true;
            this.toColumn.Width = 60;
            // 
            // subjectColumn
            // 
            this.subjectColumn.HeaderText = AppContainer.StringTable.Get(2367);
            this.subjectColumn.MinimumWidth = 100;
            this.subjectColumn.Name = AppContainer.StringTable.Get(2367);
            this.subjectColumn.ReadOnly = true;
            // 
            // sentColumn
            // 
            this.sentColumn.FillWeight = 50F;
            this.sentColumn.HeaderText = AppContainer.StringTable.Get(17181);
            this.sentColumn.MinimumWidth = 50;
            this.sentColumn.Name = AppContainer.StringTable.Get(17190);
            this.sentColumn.ReadOnly = true;
            this.sentColumn.Width = 50;
            // 
            // receivedColumn
            // 
            this.receivedColumn.FillWeight = 80F;
            this.receivedColumn.HeaderText = AppContainer.StringTable.Get(17205);
            this.receivedColumn.MinimumWidth = 50;
            this.receivedColumn.Name = AppContainer.StringTable.Get(17222);
            this.receivedColumn.ReadOnly = true;
            this.receivedColumn.Width = 80;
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
            this.calendarPanel.ResumeLayout(false);
            this.calendarPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
