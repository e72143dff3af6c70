/*
 * Drives one dialog where the user picks an export mode, a target entry, filters and an output
 * folder, then hands off to FormProgress. Each of the three mode buttons refills comboBoxFileType
 * and selects its first entry, a placeholder. That selection fires
 * ComboBoxFileType_SelectedIndexChanged, which shows and places the option panels for the chosen
 * entry. Checkbox and radio handlers copy their state into shared AppState fields as they change.
 * ButtonNext_Click validates the form, copies the remaining choices into AppState and opens
 * FormProgress modally. FormExport_Load must fill comboBoxOutputType before it triggers the first
 * mode button.
 */
using Microsoft.Win32;
using PstExport;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BelviVel
{
    /// <summary>
    /// Main Form of Fractus Export
    /// </summary>
    public partial class FormExport : Form
    {
        /// <summary>
        /// InitializeComponent creates and wires every control; the defaults the user actually sees
        /// are set later, in FormExport_Load.
        /// </summary>
        public FormExport() => InitializeComponent();

        /// <summary>
        /// Handles buttonExchangeMail. It highlights that button, refills the target list and selects
        /// the placeholder, which also triggers the layout handler.
        /// </summary>
        private void PstToExchangeMail_Click(object sender, EventArgs e)
        {
            // Each mode button shows a different image from imageListButtons. All three click
            // handlers set all three indexes, so no button keeps an image from the previous mode.
            buttonUpload.ImageIndex = 1;
            buttonExport.ImageIndex = 2;
            buttonExchangeMail.ImageIndex = 5;
            // The placeholder selected below reaches the fallback branch of
            // ComboBoxFileType_SelectedIndexChanged, which sets no locations, so these positions
            // stay in place until another entry is picked.
            panelOutputType.Location = new Point(29, 74);
            panelDate.Location = new Point(34, 133);
            panelMain.Visible = true;
            panelOutputType.Visible = true;
            panelDate.Visible = true;
            buttonExchangeMail.BackColor = Color.DarkOrange;
            buttonUpload.BackColor = Color.Gainsboro;
            buttonExport.BackColor = Color.Gainsboro;
            buttonExchangeMail.ForeColor = Color.White;
            buttonUpload.ForeColor = Color.Black;
            buttonExport.ForeColor = Color.Black;
            // Clear resets SelectedIndex to -1, so setting it to 0 below is a real change and
            // always raises SelectedIndexChanged. Both handlers compare the selected text, not its
            // index, so the order of these entries only affects what the user sees.
            comboBoxFileType.Items.Clear();
            comboBoxFileType.Items.Add(StringTable.Get(7276));
            comboBoxFileType.Items.Add(StringTable.Get(3715));
            comboBoxFileType.Items.Add(StringTable.Get(3746));
            comboBoxFileType.Items.Add(StringTable.Get(3753));
            comboBoxFileType.Items.Add(StringTable.Get(3760));
            comboBoxFileType.Items.Add(StringTable.Get(3769));
            comboBoxFileType.Items.Add(StringTable.Get(3776));
            comboBoxFileType.Items.Add(StringTable.Get(3785));
            comboBoxFileType.Items.Add(StringTable.Get(3792));
            comboBoxFileType.Items.Add(StringTable.Get(3815));
            comboBoxFileType.Items.Add(StringTable.Get(3799));
            comboBoxFileType.Items.Add(StringTable.Get(3808));
            comboBoxFileType.Items.Add(StringTable.Get(3822));
            comboBoxFileType.Items.Add(StringTable.Get(3835));
            comboBoxFileType.Items.Add(StringTable.Get(3868));
            comboBoxFileType.SelectedIndex = 0;
        }

        /// <summary>
        /// Cancel or closing leaves textBoxPath unchanged. Because textBoxPath is disabled, this
        /// dialog is the only way the user can set the output folder.
        /// </summary>
        private void Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog()
            {
                Description = StringTable.Get(7351)
            };

            DialogResult result = folderBrowser.ShowDialog();

            if (result == DialogResult.OK)
                textBoxPath.Text = folderBrowser.SelectedPath;
        }

        /// <summary>
        /// Selects the mode with a two-entry list. Unlike the other mode buttons, it leaves
        /// panelMain's visibility and the panel locations untouched. The placeholder selection then
        /// re-shows panelMain through the fallback branch of the layout handler, with only the
        /// file-type row visible.
        /// </summary>
        private void PstToOutlook_Click(object sender, EventArgs e)
        {
            buttonUpload.ImageIndex = 0;
            buttonExport.ImageIndex = 2;
            buttonExchangeMail.ImageIndex = 4;
            panelAttachmentSize.Visible = false;
            panelSaveOptions.Visible = false;
            panelEws.Visible = false;
            panelOutputType.Visible = false;
            panelDate.Visible = false;
            buttonExport.BackColor = Color.Gainsboro;
            buttonExchangeMail.BackColor = Color.Gainsboro;
            buttonUpload.BackColor = Color.DarkOrange;
            buttonExchangeMail.ForeColor = Color.Black;
            buttonUpload.ForeColor = Color.White;
            buttonExport.ForeColor = Color.Black;
            comboBoxFileType.Items.Clear();
            comboBoxFileType.Items.Add(StringTable.Get(7276));
            comboBoxFileType.Items.Add(StringTable.Get(3972));
            comboBoxFileType.SelectedIndex = 0;
        }

        /// <summary>
        /// Follows the same pattern as PstToOutlook_Click with three target entries. All optional
        /// panels are hidden first, so only what the layout handler shows again remains visible.
        /// </summary>
        private void PstToEmlMbox_Click(object sender, EventArgs e)
        {
            buttonUpload.ImageIndex = 1;
            buttonExport.ImageIndex = 3;
            buttonExchangeMail.ImageIndex = 4;
            panelOutputType.Visible = false;
            panelDate.Visible = false;
            panelAttachmentSize.Visible = false;
            panelSaveOptions.Visible = false;
            panelEws.Visible = false;
            buttonExchangeMail.BackColor = Color.Gainsboro;
            buttonUpload.BackColor = Color.Gainsboro;
            buttonExport.BackColor = Color.DarkOrange;
            buttonExchangeMail.ForeColor = Color.Black;
            buttonUpload.ForeColor = Color.Black;
            buttonExport.ForeColor = Color.White;
            comboBoxFileType.Items.Clear();
            comboBoxFileType.Items.Add(StringTable.Get(7276));
            comboBoxFileType.Items.Add(StringTable.Get(3889));
            comboBoxFileType.Items.Add(StringTable.Get(3906));
            comboBoxFileType.Items.Add(StringTable.Get(3939));
            comboBoxFileType.SelectedIndex = 0;
        }

        /// <summary>
        /// Validates in order: the placeholder check first, then either the 3868 credential path or
        /// the output-folder path. It stops at the first failure with a message and leaves the form
        /// open for correction. Only when checkform is set does it copy the dates and the exchange
        /// flag, hide this form and show FormProgress.
        /// </summary>
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            bool checkform = false;

            // Entry 7276 is the first item every mode button adds, so this rejects a selection the
            // user never changed.
            if (comboBoxFileType.Text == StringTable.Get(7276))
            {
                MessageBox.Show(StringTable.Get(8237),
                    AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The 3868 target needs no output folder. Instead it builds an EWS client from the
            // typed credentials and stores it in AppState.outlook.
            if (comboBoxFileType.Text == StringTable.Get(3868))
            {
                AppState.ExportOutlookSelect = comboBoxFileType.Text;
                if (textBoxUsername.Text != "" && textBoxPassword.Text != "")
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    string ExchangeServiceURL = "https://outlook.office365.com/EWS/Exchange.asmx";
                    var domain = "";
                    var username = textBoxUsername.Text;
                    string password = textBoxPassword.Text;
                    System.Net.NetworkCredential cred = new System.Net.NetworkCredential(username,password, domain);

                    // The reachability check runs before any connection attempt, and PingTest
                    // blocks the UI thread while it waits.
                    if (!PingTest())
                    {
                        MessageBox.Show(
                    StringTable.Get(7473), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Any exception thrown while the client is created is caught and reported with
                    // a single message, and the form stays open.
                    try
                    {
                        AppState.outlook = Aspose.Email.Clients.Exchange.WebService.EWSClient.GetEWSClient(ExchangeServiceURL, cred);
                        checkform = true;
                    }
                    catch
                    {
                        MessageBox.Show(
                    StringTable.Get(7548), AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(StringTable.Get(7609), 
                        AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
            }
            else
            {
                // Every other target needs a folder; the path is stored in AppState before the
                // entry is classified.
                if (textBoxPath.Text != "")
                {
                    AppState.getTextBoxPath = textBoxPath.Text;

                    // First group: these targets need only the folder, so no output type or size
                    // limit is read.
                    if (comboBoxFileType.Text == StringTable.Get(3822) ||
                        comboBoxFileType.Text == StringTable.Get(3889) ||
                        comboBoxFileType.Text == StringTable.Get(3906) ||
                        comboBoxFileType.Text == StringTable.Get(3939) ||
                        comboBoxFileType.Text == StringTable.Get(3972))
                    {
                        AppState.ExportOutlookSelect = comboBoxFileType.Text;
                        checkform = true;
                    }
                    else if (
                        (comboBoxFileType.Text == StringTable.Get(3746) && radioButtonYes.Checked) ||
                        (comboBoxFileType.Text == StringTable.Get(3753)) ||
                        (comboBoxFileType.Text == StringTable.Get(3760)) ||
                        (comboBoxFileType.Text == StringTable.Get(3769)) ||
                        (comboBoxFileType.Text == StringTable.Get(3799)) ||
                        (comboBoxFileType.Text == StringTable.Get(3785)) ||
                        (comboBoxFileType.Text == StringTable.Get(3808)) ||
                        (comboBoxFileType.Text == StringTable.Get(3792)) ||
                        (comboBoxFileType.Text == StringTable.Get(3822)) ||
                        (comboBoxFileType.Text == StringTable.Get(3815)))
                    {
                        // Second group: these targets also need a real output type, so index 0 of
                        // comboBoxOutputType (entry 7682, reselected on every file-type change) is
                        // refused. Entry 3746 joins this group only when radioButtonYes is
                        // checked; with radioButtonNo it falls to the last branch.
                        if (comboBoxOutputType.Text == StringTable.Get(7682))
                        {
                            MessageBox.Show(StringTable.Get(7755),
                                AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        AppState.ExportOutlookSelect = comboBoxFileType.Text;
                        AppState.getOutputTypeSelect = comboBoxOutputType.Text;
                        checkform = true;
                    }
                    else
                    {
                        // The remaining entries (3715, 3776, 3835, and 3746 without
                        // radioButtonYes) land here. This branch stores the size-limit text
                        // whether or not the size checkbox is checked.
                        AppState.ExportOutlookSelect = comboBoxFileType.Text;
                        checkform = true;
                        // The decimal value, table entry 2361 and the unit text are concatenated.
                        // For example, 100 with unit KB gives "100" + entry 2361 + "KB".
                        AppState.getAttachmentSizeLimit = numericUpDownSizeLimit.Value + StringTable.Get(2361) + comboBoxSizeUnit.Text;
                    }
                }
                else
                {
                    MessageBox.Show(StringTable.Get(7830),
                        AppState.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (checkform == false)
                return;

            // The dates are copied only while the date-range box is checked. The end is stored one
            // day later, so an end picked as day N is kept as day N+1.
            if (AppState.checkDate == true)
            {
                AppState.getCheckDateStart = dateTimePickerStart.Value;
                AppState.getCheckDateEnd = dateTimePickerEnd.Value.AddDays(1);
            }

            // Copied every time, even when the checkbox is hidden for the current target, so a box
            // checked under entry 3715 keeps its value after switching to another entry.
            AppState.checkPstToExchange = checkBoxPstToExchange.Checked;

            // When AppState.IsRegistered is true, one of two notices is shown, chosen by whether
            // the target is entry 3868. Otherwise the progress form opens with no notice.
            if (AppState.IsRegistered == true)
                if (AppState.ExportOutlookSelect != StringTable.Get(3868))
                {
                    string[] message = { StringTable.Get(7899) };
                    DialogResult result = MessageBox.Show(
                        String.Concat(message), AppState.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string[] message = { StringTable.Get(8067) };
                    DialogResult result = MessageBox.Show(
                        String.Concat(message), AppState.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

            // ShowDialog blocks until FormProgress closes; afterwards this form stays hidden,
            // since nothing here shows it again.
            this.Hide();
            new FormProgress().ShowDialog();
        }

        /// <summary>
        /// Unchecking clears the flag directly. Checking leaves it to CheckOutlookVersion, which may
        /// refuse and leave it false.
        /// </summary>
        private void CheckBoxSubFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSubFolder.Checked == false)
            {
                AppState.getCheckSubFolder = false;
                return;
            }
            CheckOutlookVersion();

        }

        /// <summary>
        /// Keeps AppState.checkDate in step with the enabled state of both pickers and their
        /// labels. ButtonNext_Click reads the picker values only while checkDate is true.
        /// </summary>
        private void CheckBoxDateRange_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDateRange.Checked == false)
            {
                AppState.checkDate = false;
                dateTimePickerStart.Enabled = false;
                dateTimePickerEnd.Enabled = false;
                labelTo.Enabled = false;
                labelFrom.Enabled = false;
                return;
            }
            AppState.checkDate = true;
            dateTimePickerStart.Enabled = true;
            dateTimePickerEnd.Enabled = true;
            labelTo.Enabled = true;
            labelFrom.Enabled = true;
        }

        /// <summary>
        /// Mirrors the checkbox into AppState.getReupload. The box's caption changes with the
        /// target entry, but it always sets this same flag.
        /// </summary>
        private void CheckBoxReExport_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxReExport.Checked == false)
            {
                AppState.getReupload = false;
                return;
            }

            AppState.getReupload = true;
        }

        /// <summary>
        /// Mirrors the checkbox into AppState.getAttachmentSize and enables the limit controls only
        /// while it is checked. ButtonNext_Click still stores the limit text in its last branch
        /// either way.
        /// </summary>
        private void CheckBoxAttachmentSize_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAttachmentSize.Checked == false)
            {
                AppState.getAttachmentSize = false;
                labelSizeLimit.Enabled = false;
                comboBoxSizeUnit.Enabled = false;
                numericUpDownSizeLimit.Enabled = false;
                return;
            }

            AppState.getAttachmentSize = true;
            labelSizeLimit.Enabled = true;
            comboBoxSizeUnit.Enabled = true;
            numericUpDownSizeLimit.Enabled = true;

        }

        /// <summary>
        /// Mirrors the checkbox into AppState.getCheckCreateNewMailbox. FormExport_Load checks the
        /// box, which raises this handler and sets the flag to true a second time.
        /// </summary>
        private void NewMailbox_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCreateNewMailbox.Checked == false)
            {
                AppState.getCheckCreateNewMailbox = false;
                return;
            }
            AppState.getCheckCreateNewMailbox = true;

        }

        /// <summary>
        /// Lays out the option panels for the selected entry; the first matching branch returns.
        /// panelEws, panelSaveOptions and panelAttachmentSize overlap on the form, and each branch
        /// leaves at most one of them visible.
        /// </summary>
        private void ComboBoxFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change resets the output type to index 0, so the user must pick an output type
            // again before ButtonNext_Click accepts a second-group target. This also undoes the
            // hiding done by the 3822 branch.
            comboBoxOutputType.Visible = true;
            labelOutputType.Visible = true;
            comboBoxOutputType.SelectedIndex = 0;
            // Entry 3715 hides the output-type row, shows the size panel and gives the reupload
            // and size checkboxes this target's captions. Entry 3835 sets those captions back.
            if (comboBoxFileType.Text == StringTable.Get(3715))
            {
                panelOutputType.Visible = false;
                panelDate.Visible = true;
                buttonBrowse.Enabled = true;
                panelOutputType.Location = new Point(29, 74);
                panelDate.Location = new Point(34, 172);
                panelAttachmentSize.Visible = true;
                panelMain.Visible = true;
                panelEws.Visible = false;
                panelSaveOptions.Visible = false;
                checkBoxPstToExchange.Visible = true;
                checkBoxReExport.Text = StringTable.Get(8302);
                checkBoxAttachmentSize.Text = StringTable.Get(8387);
                return;
            }
            // Entry 3746: checking radioButtonYes and radioButtonOnlyExportEmlAttachments raises
            // their handlers when the state changes. Those handlers show panelOutputType, set
            // AppState.getinto to false and set AppState.getOnlyExportEml to true. The two pairs
            // sit in different containers, so each pair forms its own radio group.
            if (comboBoxFileType.Text == StringTable.Get(3746))
            {
                panelOutputType.Location = new Point(40, 175);
                panelOutputType.Visible = true;
                panelSaveOptions.Visible = true;
                radioButtonYes.Checked = true;
                radioButtonOnlyExportEmlAttachments.Checked = true;
                buttonBrowse.Enabled = true;
                panelDate.Location = new Point(40, 210);
                panelMain.Visible = true;
                panelEws.Visible = false;
                panelAttachmentSize.Visible = false;
                comboBoxOutputType.Enabled = true;
                checkBoxPstToExchange.Visible = false;
                return;
            }
            // These two entries and the five tested below share one layout, which is kept in
            // ShowFolderExportOptions.
            if (comboBoxFileType.Text == StringTable.Get(3753) ||
                comboBoxFileType.Text == StringTable.Get(3760))
            {
                ShowFolderExportOptions();
                return;
            }
            if (comboBoxFileType.Text == StringTable.Get(3769))
            {
                panelOutputType.Visible = true;
                panelDate.Visible = true;
                buttonBrowse.Enabled = true;
                comboBoxOutputType.Enabled = true;
                panelOutputType.Location = new Point(29, 74);
                panelDate.Location = new Point(34, 133);
                panelEws.Visible = false;
                panelSaveOptions.Visible = false;
                panelAttachmentSize.Visible = false;
                checkBoxPstToExchange.Visible = false;
                return;
            }
            // Entry 3776 puts the date row where the output-type row would be and hides the output
            // type.
            if (comboBoxFileType.Text == StringTable.Get(3776))
            {
                panelDate.Visible = true;
                buttonBrowse.Enabled = true;
                panelOutputType.Location = new Point(29, 74);
                panelDate.Location = new Point(29, 74);
                panelOutputType.Visible = false;
                panelEws.Visible = false;
                panelSaveOptions.Visible = false;
                panelAttachmentSize.Visible = false;
                checkBoxPstToExchange.Visible = false;
                return;
            }
            if (comboBoxFileType.Text == StringTable.Get(3785) ||
                comboBoxFileType.Text == StringTable.Get(3792) ||
                comboBoxFileType.Text == StringTable.Get(3815) ||
                comboBoxFileType.Text == StringTable.Get(3799) ||
                comboBoxFileType.Text == StringTable.Get(3808))
            {
                ShowFolderExportOptions();
                return;
            }
            // Entry 3822 keeps panelOutputType visible but hides its label and combo, which leaves
            // an empty row above the dates. The next file-type change makes them visible again at
            // the top of this method.
            if (comboBoxFileType.Text == StringTable.Get(3822))
            {
                panelOutputType.Visible = true;
                panelDate.Visible = true;
                buttonBrowse.Enabled = true;
                comboBoxOutputType.Visible = false;
                labelOutputType.Visible = false;
                panelOutputType.Location = new Point(29, 74);
                panelDate.Location = new Point(34, 133);
                panelMain.Visible = true;
                panelEws.Visible = false;
                panelSaveOptions.Visible = false;
                panelAttachmentSize.Visible = false;
                checkBoxPstToExchange.Visible = false;
                return;
            }
            // Entry 3835 restores the captions the designer gives to the reupload and size
            // checkboxes.
            if (comboBoxFileType.Text == StringTable.Get(3835))
            {
                panelAttachmentSize.Visible = true;
                panelDate.Visible = true;
                buttonBrowse.Enabled = true;
                panelOutputType.Location = new Point(29, 74);
                panelDate.Location = new Point(34, 172);
                panelEws.Visible = false;
                panelOutputType.Visible = false;
                panelSaveOptions.Visible = false;
                checkBoxPstToExchange.Visible = false;
                checkBoxReExport.Text = StringTable.Get(8438);
                checkBoxAttachmentSize.Text = StringTable.Get(8523);
                return;
            }
            // Fallback branch, reached by the placeholder and by any entry not tested above. It
            // leaves panelOutputType, panelDate and their locations as the mode button set them,
            // and it disables the output-type combo.
            if (comboBoxFileType.Text != StringTable.Get(3868))
            {
                panelMain.Visible = true;
                buttonBrowse.Enabled = true;
                panelAttachmentSize.Visible = false;
                panelSaveOptions.Visible = false;
                panelEws.Visible = false;
                comboBoxOutputType.Enabled = false;
                checkBoxPstToExchange.Visible = false;
                return;
            }
            // Only entry 3868 reaches this point. Credentials replace the output folder, so Browse
            // is disabled and the date row moves further down.
            panelEws.Visible = true;
            panelDate.Visible = true;
            panelOutputType.Location = new Point(29, 74);
            panelDate.Location = new Point(34, 187);
            panelOutputType.Visible = false;
            panelSaveOptions.Visible = false;
            panelAttachmentSize.Visible = false;
            buttonBrowse.Enabled = false;
            checkBoxPstToExchange.Visible = false;
        }

        /// <summary>
        /// Shared layout for the folder-style entries: the output-type and date rows sit in their
        /// top positions, and no extra panel is shown.
        /// </summary>
        private void ShowFolderExportOptions()
        {
            panelOutputType.Visible = true;
            panelMain.Visible = true;
            panelDate.Visible = true;
            buttonBrowse.Enabled = true;
            comboBoxOutputType.Enabled = true;
            panelOutputType.Location = new Point(29, 74);
            panelDate.Location = new Point(34, 133);
            panelEws.Visible = false;
            panelSaveOptions.Visible = false;
            panelAttachmentSize.Visible = false;
            checkBoxPstToExchange.Visible = false;
        }

        /// <summary>
        /// Sets AppState.getCheckSubFolder only when both registry keys exist and the mapped number
        /// is 2010 or more; otherwise the flag stays false. A missing first key shows a message,
        /// while a missing second key does nothing.
        /// </summary>
        private void CheckOutlookVersion()
        {
            RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(StringTable.Get(8574));

            if (localMachine == null)
            {
                MessageBox.Show(StringTable.Get(8697), AppState.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            localMachine.Close();
            string keyName = StringTable.Get(8750);
            string outlookVersion = null;
            string buildVersion = null;
            RegistryKey registryKey = null;
            registryKey = Registry.ClassesRoot.OpenSubKey(keyName, false);
            if (registryKey != null)
            {
                // Only the text after the last dot of the default value is compared with the table
                // entries, so a value of the form A.B.N becomes N. A value without a dot is kept
                // whole, because LastIndexOf returns -1.
                outlookVersion = (string)registryKey.GetValue(string.Empty); //get the Outlook build number   
                registryKey.Close();
                outlookVersion = outlookVersion.Substring(outlookVersion.LastIndexOf('.') + 1);
                if (outlookVersion == StringTable.Get(8801))
                    buildVersion = StringTable.Get(8830);
                else if (outlookVersion == StringTable.Get(8804))
                    buildVersion = StringTable.Get(8835);
                else if (outlookVersion == StringTable.Get(8807))
                    buildVersion = StringTable.Get(8840);
                else if (outlookVersion == StringTable.Get(8810))
                    buildVersion = StringTable.Get(8849);
                else if (outlookVersion == StringTable.Get(8815))
                    buildVersion = StringTable.Get(8858);
                else if (outlookVersion == StringTable.Get(8820))
                    buildVersion = StringTable.Get(8867);
                else if (outlookVersion == StringTable.Get(8825))
                    buildVersion = StringTable.Get(8876);

                // If no entry matched, buildVersion is still null and Convert.ToInt32 returns 0,
                // so the link is shown. A matched entry must be numeric text, or this call throws
                // FormatException.
                if (Convert.ToInt32(buildVersion) < 2010)
                {
                    linkLabelOutlookVersion.Visible = true;
                    return;
                }
                linkLabelOutlookVersion.Visible = false;
                AppState.getCheckSubFolder = true;
            }

        }

        /// <summary>
        /// Resets the shared AppState flags each time the form loads. It also disables the controls
        /// that depend on boxes the designer leaves unchecked.
        /// </summary>
        private void FormExport_Load(object sender, EventArgs e)
        {
            panelDate.Visible = true;
            panelOutputType.Visible = true;

            panelAttachmentSize.Visible = false;
            panelSaveOptions.Visible = false;
            panelEws.Visible = false;

            AppState.checkDate = false;
            AppState.getCheckSubFolder = false;
            AppState.getAttachmentSize = false;
            AppState.getReupload = false;
            AppState.getCheckCreateNewMailbox = true;

            checkBoxCreateNewMailbox.Checked = true;
            labelSizeLimit.Enabled = false;
            comboBoxSizeUnit.Enabled = false;
            numericUpDownSizeLimit.Enabled = false;
            dateTimePickerStart.Enabled = false;
            dateTimePickerEnd.Enabled = false;
            labelTo.Enabled = false;
            labelFrom.Enabled = false;
            linkLabelOutlookVersion.Visible = false;

            // Index 0 is entry 7682, which ButtonNext_Click refuses for second-group targets.
            comboBoxOutputType.Items.Add(StringTable.Get(7682));
            comboBoxOutputType.Items.Add(StringTable.Get(2367));
            comboBoxOutputType.Items.Add(StringTable.Get(2382));
            comboBoxOutputType.Items.Add(StringTable.Get(2443));
            comboBoxOutputType.Items.Add(StringTable.Get(2518));
            comboBoxOutputType.Items.Add(StringTable.Get(2593));
            comboBoxOutputType.Items.Add(StringTable.Get(2668));
            comboBoxOutputType.Items.Add(StringTable.Get(2743));
            comboBoxOutputType.SelectedIndex = 0;
            comboBoxOutputType.Enabled = false;
            // This must run after the output-type items are added. Setting SelectedIndex to 0 on
            // the target list fires ComboBoxFileType_SelectedIndexChanged, which sets
            // comboBoxOutputType.SelectedIndex to 0, and that throws on an empty list.
            PstToExchangeMail_Click(null, null);
        }

        /// <summary>
        /// Process.Start hands the table entry to the shell, which opens it with its associated
        /// program.
        /// </summary>
        private void LinkLabelOutlookVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringTable.Get(11241));
        }

        /// <summary>
        /// Opens a new, non-modal systemFolders window on every click; this form keeps no reference
        /// to it.
        /// </summary>
        private void LinkLabelSystemFolders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new systemFolders().Show();
        }

        /// <summary>
        /// Called only from ButtonNext_Click in the 3868 path. Send is synchronous, so the form
        /// does not respond while it waits.
        /// </summary>
        public bool PingTest()
        {
            // IPAddress.Parse throws if the table entry is not an address. Ping.Send waits up to
            // its default 5-second timeout, and any status other than Success counts as
            // unreachable.
            // A machine with no usable network makes Send throw PingException: that too is unreachable.
            using (Ping ping = new Ping())
            {
                try
                {
                    PingReply reply = ping.Send(System.Net.IPAddress.Parse(StringTable.Get(11368)));
                    return reply.Status == IPStatus.Success;
                }
                catch (PingException)
                {
                    return false;
                }
            }
        }

        private void PanelMain_Paint(object sender, PaintEventArgs e)
        {
            // The cast assumes the handler is attached to a Panel, as the designer does for
            // panelMain. DrawRectangle covers Width+1 by Height+1 pixels, so one is subtracted
            // from each. At the design size of 864 by 315, the border spans pixels 0 to 863 across
            // and 0 to 314 down.
            Rectangle border = (sender as Panel).ClientRectangle;
            border.Width = border.Width - 1;
            border.Height = border.Height - 1;
            e.Graphics.DrawRectangle(Pens.Orange, border);
        }

        /// <summary>
        /// Mirrors the radio button into AppState.getOnlyExportEml. Checking
        /// radioButtonCloneContent, which is in the same container, unchecks this one and so sets
        /// the flag to false.
        /// </summary>
        private void RadioButtonOnlyExportEmlAttachments_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOnlyExportEmlAttachments.Checked == false)
            {
                AppState.getOnlyExportEml = false;
                return;
            }
            AppState.getOnlyExportEml = true;
        }

        /// <summary>
        /// radioButtonNo hides the output-type row and sets AppState.getinto to true;
        /// radioButtonYes shows the row and sets the flag to false. This matches ButtonNext_Click,
        /// which checks the output type for entry 3746 only when radioButtonYes is checked.
        /// </summary>
        private void RadioButtonYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonYes.Checked == false)
            {
                panelOutputType.Visible = false;
                AppState.getinto = true;
                return;
            }
            panelOutputType.Visible = true;
            AppState.getinto = false;
        }
    }
}
