using System;

using PstExport;

using System.Windows.Forms;

namespace BelviVel
{
    partial class FormExport
    {
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button buttonUpload;
        System.Windows.Forms.Label labelOutput;
        System.Windows.Forms.TextBox textBoxPath;
        System.Windows.Forms.Button buttonBrowse;
        System.Windows.Forms.Button buttonNext;
        System.Windows.Forms.Panel panelMain;
        System.Windows.Forms.Label labelFileType;
        System.Windows.Forms.ComboBox comboBoxFileType;
        System.Windows.Forms.Button buttonExport;
        System.Windows.Forms.Panel panelOutputType;
        System.Windows.Forms.Label labelOutputType;
        System.Windows.Forms.ComboBox comboBoxOutputType;
        System.Windows.Forms.Panel panelDate;
        System.Windows.Forms.Panel panelAttachmentSize;
        System.Windows.Forms.Label labelSizeLimit;
        System.Windows.Forms.CheckBox checkBoxAttachmentSize;
        System.Windows.Forms.CheckBox checkBoxReExport;
        System.Windows.Forms.Panel panelSaveOptions;
        System.Windows.Forms.CheckBox checkBoxDateRange;
        System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        System.Windows.Forms.DateTimePicker dateTimePickerStart;
        System.Windows.Forms.CheckBox checkBoxSubFolder;
        System.Windows.Forms.RadioButton radioButtonOnlyExportEmlAttachments;
        System.Windows.Forms.RadioButton radioButtonCloneContent;
        System.Windows.Forms.Label labelSaveAs;
        System.Windows.Forms.Panel panelEws;
        System.Windows.Forms.Label labelPassword;
        System.Windows.Forms.Label labelUsername;
        System.Windows.Forms.Label labelEwsAccount;
        System.Windows.Forms.Label labelTo;
        System.Windows.Forms.Label labelFrom;
        System.Windows.Forms.TextBox textBoxPassword;
        System.Windows.Forms.TextBox textBoxUsername;
        System.Windows.Forms.Button buttonExchangeMail;
        System.Windows.Forms.Panel panelSaveAttachments;
        System.Windows.Forms.RadioButton radioButtonNo;
        System.Windows.Forms.RadioButton radioButtonYes;
        System.Windows.Forms.Label labelSaveAttachments;
        System.Windows.Forms.ComboBox comboBoxSizeUnit;
        System.Windows.Forms.NumericUpDown numericUpDownSizeLimit;
        System.Windows.Forms.LinkLabel linkLabelOutlookVersion;
        System.Windows.Forms.CheckBox checkBoxCreateNewMailbox;
        System.Windows.Forms.LinkLabel linkLabelSystemFolders;
        System.Windows.Forms.ImageList imageListButtons;
        System.Windows.Forms.CheckBox checkBoxPstToExchange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.buttonUpload = new System.Windows.Forms.Button();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.labelOutput = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.checkBoxPstToExchange = new System.Windows.Forms.CheckBox();
            this.labelFileType = new System.Windows.Forms.Label();
            this.comboBoxFileType = new System.Windows.Forms.ComboBox();
            this.panelOutputType = new System.Windows.Forms.Panel();
            this.labelOutputType = new System.Windows.Forms.Label();
            this.comboBoxOutputType = new System.Windows.Forms.ComboBox();
            this.panelDate = new System.Windows.Forms.Panel();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.checkBoxDateRange = new System.Windows.Forms.CheckBox();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.panelEws = new System.Windows.Forms.Panel();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelEwsAccount = new System.Windows.Forms.Label();
            this.panelSaveOptions = new System.Windows.Forms.Panel();
            this.linkLabelOutlookVersion = new System.Windows.Forms.LinkLabel();
            this.panelSaveAttachments = new System.Windows.Forms.Panel();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.labelSaveAttachments = new System.Windows.Forms.Label();
            this.checkBoxSubFolder = new System.Windows.Forms.CheckBox();
            this.radioButtonOnlyExportEmlAttachments = new System.Windows.Forms.RadioButton();
            this.radioButtonCloneContent = new System.Windows.Forms.RadioButton();
            this.labelSaveAs = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.panelAttachmentSize = new System.Windows.Forms.Panel();
            this.numericUpDownSizeLimit = new System.Windows.Forms.NumericUpDown();
            this.comboBoxSizeUnit = new System.Windows.Forms.ComboBox();
            this.labelSizeLimit = new System.Windows.Forms.Label();
            this.checkBoxAttachmentSize = new System.Windows.Forms.CheckBox();
            this.checkBoxReExport = new System.Windows.Forms.CheckBox();
            this.buttonExchangeMail = new System.Windows.Forms.Button();
            this.checkBoxCreateNewMailbox = new System.Windows.Forms.CheckBox();
            this.linkLabelSystemFolders = new System.Windows.Forms.LinkLabel();
            this.panelMain.SuspendLayout();
            this.panelOutputType.SuspendLayout();
            this.panelDate.SuspendLayout();
            this.panelEws.SuspendLayout();
            this.panelSaveOptions.SuspendLayout();
            this.panelSaveAttachments.SuspendLayout();
            this.panelAttachmentSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonUpload
            // 
            this.buttonUpload.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonUpload.FlatAppearance.BorderSize = 0;
            this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpload.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonUpload.ImageList = this.imageListButtons;
            this.buttonUpload.Location = new System.Drawing.Point(369, 44);
            this.buttonUpload.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpload.Name = StringTable.Get(8885);
            this.buttonUpload.Size = new System.Drawing.Size(144, 39);
            this.buttonUpload.TabIndex = 2;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = false;
            this.buttonUpload.Click += new System.EventHandler(this.PstToOutlook_Click);
            // 
            // imageListButtons
            // 
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, "imapUpload.png");
            this.imageListButtons.Images.SetKeyName(1, "imapOutlook.png");
            this.imageListButtons.Images.SetKeyName(2, "oft.png");
            this.imageListButtons.Images.SetKeyName(3, "oftSelect.png");
            this.imageListButtons.Images.SetKeyName(4, "exportSelect.png");
            this.imageListButtons.Images.SetKeyName(5, "uploadSelect.png");
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Font = new System.Drawing.Font(StringTable.Get(3472), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOutput.ForeColor = System.Drawing.Color.Black;
            this.labelOutput.Location = new System.Drawing.Point(69, 452);
            this.labelOutput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOutput.Name = StringTable.Get(9146);
            this.labelOutput.Size = new System.Drawing.Size(169, 25);
            this.labelOutput.TabIndex = 7;
            this.labelOutput.Text = "Selected output path:";
            // 
            // textBoxPath
            // 
            this.textBoxPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxPath.Enabled = false;
            this.textBoxPath.Font = new System.Drawing.Font(StringTable.Get(4268), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPath.ForeColor = System.Drawing.Color.DarkGray;
            this.textBoxPath.Location = new System.Drawing.Point(253, 449);
            this.textBoxPath.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPath.Multiline = true;
            this.textBoxPath.Name = StringTable.Get(9216);
            this.textBoxPath.Size = new System.Drawing.Size(530, 30);
            this.textBoxPath.TabIndex = 8;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.BackColor = System.Drawing.Color.DarkOrange;
            this.buttonBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBrowse.FlatAppearance.BorderSize = 0;
            this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrowse.Font = new System.Drawing.Font(StringTable.Get(4268), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowse.ForeColor = System.Drawing.Color.White;
            this.buttonBrowse.Location = new System.Drawing.Point(797, 444);
            this.buttonBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.buttonBrowse.Name = StringTable.Get(9241);
            this.buttonBrowse.Size = new System.Drawing.Size(103, 33);
            this.buttonBrowse.TabIndex = 9;
            this.buttonBrowse.Text = StringTable.Get(9260);
            this.buttonBrowse.UseVisualStyleBackColor = false;
            this.buttonBrowse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.BackColor = System.Drawing.Color.DarkOrange;
            this.buttonNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Font = new System.Drawing.Font(StringTable.Get(4268), 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(378, 503);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNext.Name = StringTable.Get(9273);
            this.buttonNext.Size = new System.Drawing.Size(183, 42);
            this.buttonNext.TabIndex = 10;
            this.buttonNext.Text = "Export!";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkBoxPstToExchange);
            this.panelMain.Controls.Add(this.labelFileType);
            this.panelMain.Controls.Add(this.comboBoxFileType);
            this.panelMain.Controls.Add(this.panelOutputType);
            this.panelMain.Controls.Add(this.panelDate);
            this.panelMain.Location = new System.Drawing.Point(36, 84);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Name = StringTable.Get(9309);
            this.panelMain.Size = new System.Drawing.Size(864, 315);
            this.panelMain.TabIndex = 11;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelMain_Paint);
            // 
            // checkBoxPstToExchange
            // 
            this.checkBoxPstToExchange.AutoSize = true;
            this.checkBoxPstToExchange.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPstToExchange.Location = new System.Drawing.Point(53, 260);
            this.checkBoxPstToExchange.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxPstToExchange.Name = StringTable.Get(9354);
            this.checkBoxPstToExchange.Size = new System.Drawing.Size(192, 27);
            this.checkBoxPstToExchange.TabIndex = 48;
            this.checkBoxPstToExchange.Text = StringTable.Get(9381);
            this.checkBoxPstToExchange.UseVisualStyleBackColor = true;
            // 
            // labelFileType
            // 
            this.labelFileType.AutoSize = true;
            this.labelFileType.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileType.ForeColor = System.Drawing.Color.Black;
            this.labelFileType.Location = new System.Drawing.Point(35, 37);
            this.labelFileType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFileType.Name = StringTable.Get(9422);
            this.labelFileType.Size = new System.Drawing.Size(186, 23);
            this.labelFileType.TabIndex = 16;
            this.labelFileType.Text = "File Type:";
            // 
            // comboBoxFileType
            // 
            this.comboBoxFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileType.Font = new System.Drawing.Font(StringTable.Get(4268), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFileType.FormattingEnabled = true;
            this.comboBoxFileType.Location = new System.Drawing.Point(241, 34);
            this.comboBoxFileType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxFileType.Name = StringTable.Get(9500);
            this.comboBoxFileType.Size = new System.Drawing.Size(419, 28);
            this.comboBoxFileType.TabIndex = 17;
            this.comboBoxFileType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFileType_SelectedIndexChanged);
            // 
            // panelOutputType
            // 
            this.panelOutputType.Controls.Add(this.labelOutputType);
            this.panelOutputType.Controls.Add(this.comboBoxOutputType);
            this.panelOutputType.Location = new System.Drawing.Point(39, 91);
            this.panelOutputType.Margin = new System.Windows.Forms.Padding(4);
            this.panelOutputType.Name = StringTable.Get(9531);
            this.panelOutputType.Size = new System.Drawing.Size(535, 44);
            this.panelOutputType.TabIndex = 47;
            // 
            // labelOutputType
            // 
            this.labelOutputType.AutoSize = true;
            this.labelOutputType.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOutputType.ForeColor = System.Drawing.Color.Black;
            this.labelOutputType.Location = new System.Drawing.Point(8, 10);
            this.labelOutputType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOutputType.Name = StringTable.Get(9546);
            this.labelOutputType.Size = new System.Drawing.Size(176, 23);
            this.labelOutputType.TabIndex = 47;
            this.labelOutputType.Text = "Export to File Output Type:";
            // 
            // comboBoxOutputType
            // 
            this.comboBoxOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputType.FormattingEnabled = true;
            this.comboBoxOutputType.Location = new System.Drawing.Point(200, 9);
            this.comboBoxOutputType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOutputType.Name = StringTable.Get(9618);
            this.comboBoxOutputType.Size = new System.Drawing.Size(323, 24);
            this.comboBoxOutputType.TabIndex = 48;
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.labelTo);
            this.panelDate.Controls.Add(this.labelFrom);
            this.panelDate.Controls.Add(this.checkBoxDateRange);
            this.panelDate.Controls.Add(this.dateTimePickerStart);
            this.panelDate.Controls.Add(this.dateTimePickerEnd);
            this.panelDate.Location = new System.Drawing.Point(45, 164);
            this.panelDate.Margin = new System.Windows.Forms.Padding(4);
            this.panelDate.Name = StringTable.Get(9645);
            this.panelDate.Size = new System.Drawing.Size(763, 44);
            this.panelDate.TabIndex = 3;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(9674))));
            this.labelTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTo.Location = new System.Drawing.Point(488, 15);
            this.labelTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTo.Name = StringTable.Get(9699);
            this.labelTo.Size = new System.Drawing.Size(74, 23);
            this.labelTo.TabIndex = 120;
            this.labelTo.Text = StringTable.Get(9712);
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(9735))));
            this.labelFrom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFrom.Location = new System.Drawing.Point(200, 12);
            this.labelFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFrom.Name = StringTable.Get(9762);
            this.labelFrom.Size = new System.Drawing.Size(87, 23);
            this.labelFrom.TabIndex = 119;
            this.labelFrom.Text = StringTable.Get(9777);
            // 
            // checkBoxDateRange
            // 
            this.checkBoxDateRange.AutoSize = true;
            this.checkBoxDateRange.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDateRange.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDateRange.Location = new System.Drawing.Point(8, 10);
            this.checkBoxDateRange.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxDateRange.Name = StringTable.Get(9800);
            this.checkBoxDateRange.Size = new System.Drawing.Size(167, 27);
            this.checkBoxDateRange.TabIndex = 46;
            this.checkBoxDateRange.Text = StringTable.Get(9831);
            this.checkBoxDateRange.UseVisualStyleBackColor = true;
            this.checkBoxDateRange.CheckedChanged += new System.EventHandler(this.CheckBoxDateRange_CheckedChanged);
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(300, 11);
            this.dateTimePickerStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerStart.Name = StringTable.Get(9868);
            this.dateTimePickerStart.Size = new System.Drawing.Size(160, 22);
            this.dateTimePickerStart.TabIndex = 44;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(575, 12);
            this.dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerEnd.Name = StringTable.Get(9891);
            this.dateTimePickerEnd.Size = new System.Drawing.Size(160, 22);
            this.dateTimePickerEnd.TabIndex = 45;
            // 
            // panelEws
            // 
            this.panelEws.Controls.Add(this.textBoxPassword);
            this.panelEws.Controls.Add(this.textBoxUsername);
            this.panelEws.Controls.Add(this.labelPassword);
            this.panelEws.Controls.Add(this.labelUsername);
            this.panelEws.Controls.Add(this.labelEwsAccount);
            this.panelEws.Location = new System.Drawing.Point(79, 172);
            this.panelEws.Margin = new System.Windows.Forms.Padding(4);
            this.panelEws.Name = StringTable.Get(9910);
            this.panelEws.Size = new System.Drawing.Size(439, 142);
            this.panelEws.TabIndex = 28;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(139, 101);
            this.textBoxPassword.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPassword.Name = StringTable.Get(9935);
            this.textBoxPassword.Size = new System.Drawing.Size(259, 22);
            this.textBoxPassword.TabIndex = 4;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(139, 55);
            this.textBoxUsername.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUsername.Name = StringTable.Get(9952);
            this.textBoxUsername.Size = new System.Drawing.Size(259, 22);
            this.textBoxUsername.TabIndex = 3;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(28, 101);
            this.labelPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPassword.Name = StringTable.Get(9965);
            this.labelPassword.Size = new System.Drawing.Size(86, 23);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = StringTable.Get(9982);
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsername.Location = new System.Drawing.Point(28, 55);
            this.labelUsername.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelUsername.Name = StringTable.Get(10001);
            this.labelUsername.Size = new System.Drawing.Size(76, 23);
            this.labelUsername.TabIndex = 1;
            this.labelUsername.Text = StringTable.Get(10022);
            // 
            // labelEwsAccount
            // 
            this.labelEwsAccount.AutoSize = true;
            this.labelEwsAccount.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEwsAccount.Location = new System.Drawing.Point(1, 12);
            this.labelEwsAccount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEwsAccount.Name = StringTable.Get(10041);
            this.labelEwsAccount.Size = new System.Drawing.Size(328, 23);
            this.labelEwsAccount.TabIndex = 0;
            this.labelEwsAccount.Text = StringTable.Get(10066);
            // 
            // panelSaveOptions
            // 
            this.panelSaveOptions.Controls.Add(this.linkLabelOutlookVersion);
            this.panelSaveOptions.Controls.Add(this.panelSaveAttachments);
            this.panelSaveOptions.Controls.Add(this.checkBoxSubFolder);
            this.panelSaveOptions.Controls.Add(this.radioButtonOnlyExportEmlAttachments);
            this.panelSaveOptions.Controls.Add(this.radioButtonCloneContent);
            this.panelSaveOptions.Controls.Add(this.labelSaveAs);
            this.panelSaveOptions.Location = new System.Drawing.Point(75, 171);
            this.panelSaveOptions.Margin = new System.Windows.Forms.Padding(4);
            this.panelSaveOptions.Name = StringTable.Get(10151);
            this.panelSaveOptions.Size = new System.Drawing.Size(821, 135);
            this.panelSaveOptions.TabIndex = 37;
            // 
            // linkLabelOutlookVersion
            // 
            this.linkLabelOutlookVersion.AutoSize = true;
            this.linkLabelOutlookVersion.Font = new System.Drawing.Font(StringTable.Get(4268), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOutlookVersion.Location = new System.Drawing.Point(40, 108);
            this.linkLabelOutlookVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelOutlookVersion.Name = StringTable.Get(10164);
            this.linkLabelOutlookVersion.Size = new System.Drawing.Size(468, 18);
            this.linkLabelOutlookVersion.TabIndex = 49;
            this.linkLabelOutlookVersion.TabStop = true;
            this.linkLabelOutlookVersion.Text = StringTable.Get(10185);
            this.linkLabelOutlookVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelOutlookVersion_LinkClicked);
            // 
            // panelSaveAttachments
            // 
            this.panelSaveAttachments.Controls.Add(this.radioButtonNo);
            this.panelSaveAttachments.Controls.Add(this.radioButtonYes);
            this.panelSaveAttachments.Controls.Add(this.labelSaveAttachments);
            this.panelSaveAttachments.Location = new System.Drawing.Point(3, 6);
            this.panelSaveAttachments.Margin = new System.Windows.Forms.Padding(4);
            this.panelSaveAttachments.Name = StringTable.Get(3989);
            this.panelSaveAttachments.Size = new System.Drawing.Size(760, 38);
            this.panelSaveAttachments.TabIndex = 48;
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonNo.Location = new System.Drawing.Point(459, 5);
            this.radioButtonNo.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonNo.Name = StringTable.Get(10325);
            this.radioButtonNo.Size = new System.Drawing.Size(246, 27);
            this.radioButtonNo.TabIndex = 3;
            this.radioButtonNo.TabStop = true;
            this.radioButtonNo.Text = StringTable.Get(10346);
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonYes.Location = new System.Drawing.Point(141, 5);
            this.radioButtonYes.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonYes.Name = StringTable.Get(10405);
            this.radioButtonYes.Size = new System.Drawing.Size(294, 27);
            this.radioButtonYes.TabIndex = 2;
            this.radioButtonYes.TabStop = true;
            this.radioButtonYes.Text = StringTable.Get(10434);
            this.radioButtonYes.UseVisualStyleBackColor = true;
            this.radioButtonYes.CheckedChanged += new System.EventHandler(this.RadioButtonYes_CheckedChanged);
            // 
            // labelSaveAttachments
            // 
            this.labelSaveAttachments.AutoSize = true;
            this.labelSaveAttachments.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaveAttachments.Location = new System.Drawing.Point(12, 7);
            this.labelSaveAttachments.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSaveAttachments.Name = StringTable.Get(10501);
            this.labelSaveAttachments.Size = new System.Drawing.Size(101, 23);
            this.labelSaveAttachments.TabIndex = 0;
            this.labelSaveAttachments.Text = "Save Attachments:";
            // 
            // checkBoxSubFolder
            // 
            this.checkBoxSubFolder.AutoSize = true;
            this.checkBoxSubFolder.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSubFolder.Location = new System.Drawing.Point(16, 81);
            this.checkBoxSubFolder.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSubFolder.Name = StringTable.Get(10545);
            this.checkBoxSubFolder.Size = new System.Drawing.Size(252, 27);
            this.checkBoxSubFolder.TabIndex = 6;
            this.checkBoxSubFolder.Text = StringTable.Get(10570);
            this.checkBoxSubFolder.UseVisualStyleBackColor = true;
            this.checkBoxSubFolder.CheckedChanged += new System.EventHandler(this.CheckBoxSubFolder_CheckedChanged);
            // 
            // radioButtonOnlyExportEmlAttachments
            // 
            this.radioButtonOnlyExportEmlAttachments.AutoSize = true;
            this.radioButtonOnlyExportEmlAttachments.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonOnlyExportEmlAttachments.Location = new System.Drawing.Point(141, 48);
            this.radioButtonOnlyExportEmlAttachments.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonOnlyExportEmlAttachments.Name = StringTable.Get(10623);
            this.radioButtonOnlyExportEmlAttachments.Size = new System.Drawing.Size(241, 27);
            this.radioButtonOnlyExportEmlAttachments.TabIndex = 5;
            this.radioButtonOnlyExportEmlAttachments.TabStop = true;
            this.radioButtonOnlyExportEmlAttachments.Text = "Only Export Email (Attachments)";
            this.radioButtonOnlyExportEmlAttachments.UseVisualStyleBackColor = true;
            this.radioButtonOnlyExportEmlAttachments.CheckedChanged += new System.EventHandler(this.RadioButtonOnlyExportEmlAttachments_CheckedChanged);
            // 
            // radioButtonCloneContent
            // 
            this.radioButtonCloneContent.AutoSize = true;
            this.radioButtonCloneContent.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonCloneContent.Location = new System.Drawing.Point(427, 48);
            this.radioButtonCloneContent.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonCloneContent.Name = StringTable.Get(10697);
            this.radioButtonCloneContent.Size = new System.Drawing.Size(308, 27);
            this.radioButtonCloneContent.TabIndex = 4;
            this.radioButtonCloneContent.TabStop = true;
            this.radioButtonCloneContent.Text = "File Content Clone (Email + Attachments)";
            this.radioButtonCloneContent.UseVisualStyleBackColor = true;
            // 
            // labelSaveAs
            // 
            this.labelSaveAs.AutoSize = true;
            this.labelSaveAs.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaveAs.Location = new System.Drawing.Point(12, 49);
            this.labelSaveAs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSaveAs.Name = StringTable.Get(10801);
            this.labelSaveAs.Size = new System.Drawing.Size(111, 23);
            this.labelSaveAs.TabIndex = 1;
            this.labelSaveAs.Text = "Save Email As:";
            // 
            // buttonExport
            // 
            this.buttonExport.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonExport.FlatAppearance.BorderSize = 0;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.ImageList = this.imageListButtons;
            this.buttonExport.Location = new System.Drawing.Point(215, 44);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonExport.Name = StringTable.Get(10857);
            this.buttonExport.Size = new System.Drawing.Size(145, 39);
            this.buttonExport.TabIndex = 12;
            this.buttonExport.Text = "PST To EML/MBox ";
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.PstToEmlMbox_Click);
            // 
            // panelAttachmentSize
            // 
            this.panelAttachmentSize.Controls.Add(this.numericUpDownSizeLimit);
            this.panelAttachmentSize.Controls.Add(this.comboBoxSizeUnit);
            this.panelAttachmentSize.Controls.Add(this.labelSizeLimit);
            this.panelAttachmentSize.Controls.Add(this.checkBoxAttachmentSize);
            this.panelAttachmentSize.Controls.Add(this.checkBoxReExport);
            this.panelAttachmentSize.Location = new System.Drawing.Point(77, 171);
            this.panelAttachmentSize.Margin = new System.Windows.Forms.Padding(4);
            this.panelAttachmentSize.Name = StringTable.Get(10880);
            this.panelAttachmentSize.Size = new System.Drawing.Size(401, 118);
            this.panelAttachmentSize.TabIndex = 48;
            // 
            // numericUpDownSizeLimit
            // 
            this.numericUpDownSizeLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownSizeLimit.Location = new System.Drawing.Point(163, 75);
            this.numericUpDownSizeLimit.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownSizeLimit.Name = StringTable.Get(10893);
            this.numericUpDownSizeLimit.Size = new System.Drawing.Size(101, 22);
            this.numericUpDownSizeLimit.TabIndex = 56;
            this.numericUpDownSizeLimit.Value = 100;
            // 
            // comboBoxSizeUnit
            // 
            this.comboBoxSizeUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSizeUnit.FormattingEnabled = true;
            this.comboBoxSizeUnit.ItemHeight = 16;
            this.comboBoxSizeUnit.Items.AddRange(new object[] {
            "KB",
            "MB"});
            this.comboBoxSizeUnit.Location = new System.Drawing.Point(281, 74);
            this.comboBoxSizeUnit.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxSizeUnit.Name = StringTable.Get(10908);
            this.comboBoxSizeUnit.Size = new System.Drawing.Size(57, 24);
            this.comboBoxSizeUnit.TabIndex = 55;
            this.comboBoxSizeUnit.Text = "KB";
            // 
            // labelSizeLimit
            // 
            this.labelSizeLimit.AutoSize = true;
            this.labelSizeLimit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelSizeLimit.Font = new System.Drawing.Font(StringTable.Get(3472), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSizeLimit.ForeColor = System.Drawing.Color.Black;
            this.labelSizeLimit.Location = new System.Drawing.Point(37, 74);
            this.labelSizeLimit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSizeLimit.Name = StringTable.Get(10923);
            this.labelSizeLimit.Size = new System.Drawing.Size(114, 23);
            this.labelSizeLimit.TabIndex = 31;
            this.labelSizeLimit.Text = "Less than size:";
            // 
            // checkBoxAttachmentSize
            // 
            this.checkBoxAttachmentSize.AutoSize = true;
            this.checkBoxAttachmentSize.Font = new System.Drawing.Font(StringTable.Get(3472), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAttachmentSize.Location = new System.Drawing.Point(8, 38);
            this.checkBoxAttachmentSize.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAttachmentSize.Name = StringTable.Get(10975);
            this.checkBoxAttachmentSize.Size = new System.Drawing.Size(208, 27);
            this.checkBoxAttachmentSize.TabIndex = 28;
            this.checkBoxAttachmentSize.Text = StringTable.Get(8523);
            this.checkBoxAttachmentSize.UseVisualStyleBackColor = true;
            this.checkBoxAttachmentSize.CheckedChanged += new System.EventHandler(this.CheckBoxAttachmentSize_CheckedChanged);
            // 
            // checkBoxReExport
            // 
            this.checkBoxReExport.AutoSize = true;
            this.checkBoxReExport.Font = new System.Drawing.Font(StringTable.Get(3472), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReExport.Location = new System.Drawing.Point(8, 5);
            this.checkBoxReExport.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxReExport.Name = StringTable.Get(10994);
            this.checkBoxReExport.Size = new System.Drawing.Size(346, 27);
            this.checkBoxReExport.TabIndex = 27;
            this.checkBoxReExport.Text = StringTable.Get(8438);
            this.checkBoxReExport.UseVisualStyleBackColor = true;
            this.checkBoxReExport.CheckedChanged += new System.EventHandler(this.CheckBoxReExport_CheckedChanged);
            // 
            // buttonExchangeMail
            // 
            this.buttonExchangeMail.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonExchangeMail.FlatAppearance.BorderSize = 0;
            this.buttonExchangeMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExchangeMail.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExchangeMail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExchangeMail.ImageList = this.imageListButtons;
            this.buttonExchangeMail.Location = new System.Drawing.Point(61, 44);
            this.buttonExchangeMail.Margin = new System.Windows.Forms.Padding(4);
            this.buttonExchangeMail.Name = StringTable.Get(11019);
            this.buttonExchangeMail.Size = new System.Drawing.Size(145, 39);
            this.buttonExchangeMail.TabIndex = 49;
            this.buttonExchangeMail.Text = StringTable.Get(11042);
            this.buttonExchangeMail.UseVisualStyleBackColor = false;
            this.buttonExchangeMail.Click += new System.EventHandler(this.PstToExchangeMail_Click);
            // 
            // checkBoxCreateNewMailbox
            // 
            this.checkBoxCreateNewMailbox.AutoSize = true;
            this.checkBoxCreateNewMailbox.Font = new System.Drawing.Font(StringTable.Get(3548), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCreateNewMailbox.Location = new System.Drawing.Point(91, 412);
            this.checkBoxCreateNewMailbox.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCreateNewMailbox.Name = StringTable.Get(11061);
            this.checkBoxCreateNewMailbox.Size = new System.Drawing.Size(202, 27);
            this.checkBoxCreateNewMailbox.TabIndex = 50;
            this.checkBoxCreateNewMailbox.Text = "Create New Mailbox(Exist)";
            this.checkBoxCreateNewMailbox.UseVisualStyleBackColor = true;
            this.checkBoxCreateNewMailbox.CheckedChanged += new System.EventHandler(this.NewMailbox_CheckedChanged);
            // 
            // linkLabelSystemFolders
            // 
            this.linkLabelSystemFolders.AutoSize = true;
            this.linkLabelSystemFolders.Font = new System.Drawing.Font(StringTable.Get(4268), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelSystemFolders.Location = new System.Drawing.Point(612, 415);
            this.linkLabelSystemFolders.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelSystemFolders.Name = StringTable.Get(11123);
            this.linkLabelSystemFolders.Size = new System.Drawing.Size(188, 18);
            this.linkLabelSystemFolders.TabIndex = 51;
            this.linkLabelSystemFolders.TabStop = true;
            this.linkLabelSystemFolders.Text = StringTable.Get(11156);
            this.linkLabelSystemFolders.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelSystemFolders_LinkClicked);
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 574);
            this.Controls.Add(this.linkLabelSystemFolders);
            this.Controls.Add(this.checkBoxCreateNewMailbox);
            this.Controls.Add(this.panelSaveOptions);
            this.Controls.Add(this.panelEws);
            this.Controls.Add(this.panelAttachmentSize);
            this.Controls.Add(this.buttonExchangeMail);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.buttonUpload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(11207);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(11228);
            this.Load += new System.EventHandler(this.FormExport_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelOutputType.ResumeLayout(false);
            this.panelOutputType.PerformLayout();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            this.panelEws.ResumeLayout(false);
            this.panelEws.PerformLayout();
            this.panelSaveOptions.ResumeLayout(false);
            this.panelSaveOptions.PerformLayout();
            this.panelSaveAttachments.ResumeLayout(false);
            this.panelSaveAttachments.PerformLayout();
            this.panelAttachmentSize.ResumeLayout(false);
            this.panelAttachmentSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
