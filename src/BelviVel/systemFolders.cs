/*
 * Builds a fixed-size dialog that opens centred, with no maximize or minimize box, and shows a
 * static layout: a header panel of images and two labels, a column of eleven small icons beside a
 * list label, a second logo with an arrow, and a footer label. Each text, font family, control
 * name and image resource key is read from StringTable.Get by number, and images come from a
 * ComponentResourceManager bound to this type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PstExport;

namespace BelviVel
{
    public class systemFolders : Form
    {
        /// Required designer variable.
        private IContainer components = null;
        private Panel headerPanel;
        private Label descriptionLabel;
        private Label titleLabel;
        private Label folderListLabel;
        private Label footerLabel;
        /// <summary>
        /// folderIcon1 through folderIcon11 form a column at x 15 to 17, running from y 185 to 577
        /// at roughly 40-pixel steps, beside folderListLabel, which also starts at y 185.
        /// </summary>
        private PictureBox folderIcon1;
        private PictureBox topLogoPictureBox;
        private PictureBox bottomLogoPictureBox;
        private PictureBox folderIcon2;
        private PictureBox folderIcon3;
        private PictureBox folderIcon4;
        private PictureBox folderIcon5;
        private PictureBox folderIcon6;
        private PictureBox folderIcon7;
        private PictureBox folderIcon8;
        private PictureBox folderIcon9;
        private PictureBox folderIcon10;
        private PictureBox folderIcon11;
        private PictureBox bottomArrowPictureBox;
        private PictureBox headerArrowPictureBox;
        private PictureBox headerImagePictureBox;

        public systemFolders()
        {
            InitializeComponent();
        }

        //Clean up any resources
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WINDOWSFORM DESIGNER CODE
        ///
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(systemFolders));
            this.headerPanel = new Panel();
            this.headerImagePictureBox = new PictureBox();
            this.headerArrowPictureBox = new PictureBox();
            this.topLogoPictureBox = new PictureBox();
            this.titleLabel = new Label();
            this.descriptionLabel = new Label();
            this.folderListLabel = new Label();
            this.footerLabel = new Label();
            this.folderIcon1 = new PictureBox();
            this.bottomLogoPictureBox = new PictureBox();
            this.folderIcon2 = new PictureBox();
            this.folderIcon3 = new PictureBox();
            this.folderIcon4 = new PictureBox();
            this.folderIcon5 = new PictureBox();
            this.folderIcon6 = new PictureBox();
            this.folderIcon7 = new PictureBox();
            this.folderIcon8 = new PictureBox();
            this.folderIcon9 = new PictureBox();
            this.folderIcon10 = new PictureBox();
            this.folderIcon11 = new PictureBox();
            this.bottomArrowPictureBox = new PictureBox();
            this.headerPanel.SuspendLayout();
            ((ISupportInitialize)(this.headerImagePictureBox)).BeginInit();
            ((ISupportInitialize)(this.headerArrowPictureBox)).BeginInit();
            ((ISupportInitialize)(this.topLogoPictureBox)).BeginInit();
            ((ISupportInitialize)(this.folderIcon1)).BeginInit();
            ((ISupportInitialize)(this.bottomLogoPictureBox)).BeginInit();
            ((ISupportInitialize)(this.folderIcon2)).BeginInit();
            ((ISupportInitialize)(this.folderIcon3)).BeginInit();
            ((ISupportInitialize)(this.folderIcon4)).BeginInit();
            ((ISupportInitialize)(this.folderIcon5)).BeginInit();
            ((ISupportInitialize)(this.folderIcon6)).BeginInit();
            ((ISupportInitialize)(this.folderIcon7)).BeginInit();
            ((ISupportInitialize)(this.folderIcon8)).BeginInit();
            ((ISupportInitialize)(this.folderIcon9)).BeginInit();
            ((ISupportInitialize)(this.folderIcon10)).BeginInit();
            ((ISupportInitialize)(this.folderIcon11)).BeginInit();
            ((ISupportInitialize)(this.bottomArrowPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = Color.AliceBlue;
            this.headerPanel.Controls.Add(this.headerImagePictureBox);
            this.headerPanel.Controls.Add(this.headerArrowPictureBox);
            this.headerPanel.Controls.Add(this.topLogoPictureBox);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.descriptionLabel);
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Margin = new Padding(4, 4, 4, 4);
            this.headerPanel.Name = StringTable.Get(3989);
            this.headerPanel.Size = new Size(493, 172);
            this.headerPanel.TabIndex = 0;
            // 
            // headerImagePictureBox
            // 
            this.headerImagePictureBox.Image = ((Image)(resources.GetObject(StringTable.Get(5767))));
            this.headerImagePictureBox.Location = new Point(-3, -6);
            this.headerImagePictureBox.Margin = new Padding(4, 4, 4, 4);
            this.headerImagePictureBox.Name = StringTable.Get(5804);
            this.headerImagePictureBox.Size = new Size(255, 178);
            this.headerImagePictureBox.TabIndex = 18;
            this.headerImagePictureBox.TabStop = false;
            // 
            // headerArrowPictureBox
            // 
            this.headerArrowPictureBox.Image = ((Image)(resources.GetObject(StringTable.Get(5829))));
            this.headerArrowPictureBox.Location = new Point(260, 52);
            this.headerArrowPictureBox.Margin = new Padding(4, 4, 4, 4);
            this.headerArrowPictureBox.Name = StringTable.Get(5866);
            this.headerArrowPictureBox.Size = new Size(13, 21);
            this.headerArrowPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.headerArrowPictureBox.TabIndex = 17;
            this.headerArrowPictureBox.TabStop = false;
            // 
            // topLogoPictureBox
            // 
            this.topLogoPictureBox.Image = ((Image)(resources.GetObject(StringTable.Get(5891))));
            this.topLogoPictureBox.Location = new Point(333, 10);
            this.topLogoPictureBox.Margin = new Padding(4, 4, 4, 4);
            this.topLogoPictureBox.Name = StringTable.Get(5926);
            this.topLogoPictureBox.Size = new Size(115, 110);
            this.topLogoPictureBox.TabIndex = 4;
            this.topLogoPictureBox.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(StringTable.Get(4268), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = SystemColors.ControlText;
            this.titleLabel.Location = new Point(303, 118);
            this.titleLabel.Margin = new Padding(4, 0, 4, 0);
            this.titleLabel.Name = StringTable.Get(4145);
            this.titleLabel.Size = new Size(181, 29);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = StringTable.Get(5949);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Font = new Font(StringTable.Get(4268), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.ForeColor = SystemColors.ControlText;
            this.descriptionLabel.Location = new Point(55, 11);
            this.descriptionLabel.Margin = new Padding(4, 0, 4, 0);
            this.descriptionLabel.Name = StringTable.Get(3583);
            this.descriptionLabel.Size = new Size(298, 160);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = StringTable.Get(5978);
            // 
            // folderListLabel
            // 
            this.folderListLabel.AutoSize = true;
            this.folderListLabel.Font = new Font(StringTable.Get(4268), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.folderListLabel.ForeColor = Color.Black;
            this.folderListLabel.Location = new Point(47, 185);
            this.folderListLabel.Margin = new Padding(4, 0, 4, 0);
            this.folderListLabel.Name = StringTable.Get(3502);
            this.folderListLabel.Size = new Size(113, 420);
            this.folderListLabel.TabIndex = 1;
            this.folderListLabel.Text = StringTable.Get(6260);
            // 
            // footerLabel
            // 
            this.footerLabel.AutoSize = true;
            this.footerLabel.Font = new Font(StringTable.Get(4268), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.footerLabel.Location = new Point(319, 452);
            this.footerLabel.Margin = new Padding(4, 0, 4, 0);
            this.footerLabel.Name = StringTable.Get(3489);
            this.footerLabel.Size = new Size(153, 29);
            this.footerLabel.TabIndex = 2;
            this.footerLabel.Text = StringTable.Get(6508);
            // 
            // folderIcon1
            // 
            this.folderIcon1.Image = ((Image)(resources.GetObject(StringTable.Get(3414))));
            this.folderIcon1.Location = new Point(17, 185);
            this.folderIcon1.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon1.Name = StringTable.Get(3449);
            this.folderIcon1.Size = new Size(20, 17);
            this.folderIcon1.TabIndex = 3;
            this.folderIcon1.TabStop = false;
            // 
            // bottomLogoPictureBox
            // 
            this.bottomLogoPictureBox.Image = ((Image)(resources.GetObject(StringTable.Get(6533))));
            this.bottomLogoPictureBox.Location = new Point(333, 314);
            this.bottomLogoPictureBox.Margin = new Padding(4, 4, 4, 4);
            this.bottomLogoPictureBox.Name = StringTable.Get(6568);
            this.bottomLogoPictureBox.Size = new Size(115, 110);
            this.bottomLogoPictureBox.TabIndex = 5;
            this.bottomLogoPictureBox.TabStop = false;
            // 
            // folderIcon2
            // 
            this.folderIcon2.Image = ((Image)(resources.GetObject(StringTable.Get(6591))));
            this.folderIcon2.Location = new Point(15, 225);
            this.folderIcon2.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon2.Name = StringTable.Get(6626);
            this.folderIcon2.Size = new Size(25, 18);
            this.folderIcon2.SizeMode = PictureBoxSizeMode.Zoom;
            this.folderIcon2.TabIndex = 6;
            this.folderIcon2.TabStop = false;
            // 
            // folderIcon3
            // 
            this.folderIcon3.Image = ((Image)(resources.GetObject(StringTable.Get(6649))));
            this.folderIcon3.Location = new Point(15, 265);
            this.folderIcon3.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon3.Name = StringTable.Get(6684);
            this.folderIcon3.Size = new Size(19, 15);
            this.folderIcon3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon3.TabIndex = 7;
            this.folderIcon3.TabStop = false;
            // 
            // folderIcon4
            // 
            this.folderIcon4.Image = ((Image)(resources.GetObject(StringTable.Get(6707))));
            this.folderIcon4.Location = new Point(15, 304);
            this.folderIcon4.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon4.Name = StringTable.Get(6742);
            this.folderIcon4.Size = new Size(19, 15);
            this.folderIcon4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon4.TabIndex = 8;
            this.folderIcon4.TabStop = false;
            // 
            // folderIcon5
            // 
            this.folderIcon5.Image = ((Image)(resources.GetObject(StringTable.Get(6765))));
            this.folderIcon5.Location = new Point(15, 342);
            this.folderIcon5.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon5.Name = StringTable.Get(6800);
            this.folderIcon5.Size = new Size(19, 15);
            this.folderIcon5.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon5.TabIndex = 9;
            this.folderIcon5.TabStop = false;
            // 
            // folderIcon6
            // 
            this.folderIcon6.Image = ((Image)(resources.GetObject(StringTable.Get(6823))));
            this.folderIcon6.Location = new Point(15, 383);
            this.folderIcon6.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon6.Name = StringTable.Get(6858);
            this.folderIcon6.Size = new Size(19, 15);
            this.folderIcon6.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon6.TabIndex = 10;
            this.folderIcon6.TabStop = false;
            // 
            // folderIcon7
            // 
            this.folderIcon7.Image = ((Image)(resources.GetObject(StringTable.Get(6881))));
            this.folderIcon7.Location = new Point(15, 423);
            this.folderIcon7.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon7.Name = StringTable.Get(6916);
            this.folderIcon7.Size = new Size(19, 15);
            this.folderIcon7.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon7.TabIndex = 11;
            this.folderIcon7.TabStop = false;
            // 
            // folderIcon8
            // 
            this.folderIcon8.Image = ((Image)(resources.GetObject(StringTable.Get(6939))));
            this.folderIcon8.Location = new Point(16, 460);
            this.folderIcon8.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon8.Name = StringTable.Get(6976);
            this.folderIcon8.Size = new Size(24, 21);
            this.folderIcon8.SizeMode = PictureBoxSizeMode.CenterImage;
            this.folderIcon8.TabIndex = 12;
            this.folderIcon8.TabStop = false;
            // 
            // folderIcon9
            // 
            this.folderIcon9.Image = ((Image)(resources.GetObject(StringTable.Get(7001))));
            this.folderIcon9.Location = new Point(15, 502);
            this.folderIcon9.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon9.Name = StringTable.Get(7038);
            this.folderIcon9.Size = new Size(19, 15);
            this.folderIcon9.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon9.TabIndex = 13;
            this.folderIcon9.TabStop = false;
            // 
            // folderIcon10
            // 
            this.folderIcon10.Image = ((Image)(resources.GetObject(StringTable.Get(7063))));
            this.folderIcon10.Location = new Point(15, 542);
            this.folderIcon10.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon10.Name = StringTable.Get(7100);
            this.folderIcon10.Size = new Size(19, 15);
            this.folderIcon10.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon10.TabIndex = 14;
            this.folderIcon10.TabStop = false;
            // 
            // folderIcon11
            // 
            this.folderIcon11.Image = ((Image)(resources.GetObject(StringTable.Get(7125))));
            this.folderIcon11.Location = new Point(15, 577);
            this.folderIcon11.Margin = new Padding(4, 4, 4, 4);
            this.folderIcon11.Name = StringTable.Get(7162);
            this.folderIcon11.Size = new Size(19, 15);
            this.folderIcon11.SizeMode = PictureBoxSizeMode.AutoSize;
            this.folderIcon11.TabIndex = 15;
            this.folderIcon11.TabStop = false;
            // 
            // bottomArrowPictureBox
            // 
            this.bottomArrowPictureBox.Image = ((Image)(resources.GetObject(StringTable.Get(7187))));
            this.bottomArrowPictureBox.Location = new Point(260, 356);
            this.bottomArrowPictureBox.Margin = new Padding(4, 4, 4, 4);
            this.bottomArrowPictureBox.Name = StringTable.Get(7224);
            this.bottomArrowPictureBox.Size = new Size(13, 21);
            this.bottomArrowPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.bottomArrowPictureBox.TabIndex = 16;
            this.bottomArrowPictureBox.TabStop = false;
            // 
            // systemFolders
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(493, 606);
            this.Controls.Add(this.bottomArrowPictureBox);
            this.Controls.Add(this.folderIcon11);
            this.Controls.Add(this.folderIcon10);
            this.Controls.Add(this.folderIcon9);
            this.Controls.Add(this.folderIcon8);
            this.Controls.Add(this.folderIcon7);
            this.Controls.Add(this.folderIcon6);
            this.Controls.Add(this.folderIcon5);
            this.Controls.Add(this.folderIcon4);
            this.Controls.Add(this.folderIcon3);
            this.Controls.Add(this.folderIcon2);
            this.Controls.Add(this.bottomLogoPictureBox);
            this.Controls.Add(this.folderIcon1);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.folderListLabel);
            this.Controls.Add(this.headerPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject(StringTable.Get(3665))));
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(7249);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(5949);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((ISupportInitialize)(this.headerImagePictureBox)).EndInit();
            ((ISupportInitialize)(this.headerArrowPictureBox)).EndInit();
            ((ISupportInitialize)(this.topLogoPictureBox)).EndInit();
            ((ISupportInitialize)(this.folderIcon1)).EndInit();
            ((ISupportInitialize)(this.bottomLogoPictureBox)).EndInit();
            ((ISupportInitialize)(this.folderIcon2)).EndInit();
            ((ISupportInitialize)(this.folderIcon3)).EndInit();
            ((ISupportInitialize)(this.folderIcon4)).EndInit();
            ((ISupportInitialize)(this.folderIcon5)).EndInit();
            ((ISupportInitialize)(this.folderIcon6)).EndInit();
            ((ISupportInitialize)(this.folderIcon7)).EndInit();
            ((ISupportInitialize)(this.folderIcon8)).EndInit();
            ((ISupportInitialize)(this.folderIcon9)).EndInit();
            ((ISupportInitialize)(this.folderIcon10)).EndInit();
            ((ISupportInitialize)(this.folderIcon11)).EndInit();
            ((ISupportInitialize)(this.bottomArrowPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
