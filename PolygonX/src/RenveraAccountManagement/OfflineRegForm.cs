/*
 * Runs an offline activation dialog where the user types a serial number, two hardware codes and a
 * license code split over two boxes. The key handlers filter and uppercase input, move the caret
 * around the separators of the masked boxes, and enable the activation button only while none of
 * the five fields is blank. Clicking the button, or pressing Return while it is enabled, checks
 * the fields in a fixed order and flags the first one that fails. On success it reports the
 * printer type derived from the serial prefix, raises Activated and closes. The ErrorState of each
 * box and its error label work as a pair: failed checks set them, and KeyUp or entering a field
 * clears them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PolygonX.view.RenveraAccountManagement.Util;
using PolygonX.view.utils;

namespace PolygonX.view.RenveraAccountManagement
{
    public partial class OfflineRegForm : Form
    {
        /// <summary>
        /// Hides Form.Activated with `new`, so subscribers holding an OfflineRegForm reference get
        /// this activation-success event, while those holding a plain Form reference still get the
        /// window-activation event.
        /// </summary>
        public new event EventHandler Activated;
        /// <summary>
        /// Raised once on successful activation with a one-item list describing the activated
        /// printer.
        /// </summary>
        public event UsedPrintersListChanged UsedPrintersListChanged;

        /// <summary>
        /// Parallel to PrinterTypeByPrefixIndex: the prefix found at index i maps to the type at
        /// index i, so both arrays must keep the same order and length.
        /// </summary>
        private string[] PrinterStringCodes = new string[] { "dc", "dx", "dpx", "dxl", "dpxl", "sdx", "sdpx", "sdxl", "sdxlpro" };

        private PrinterType[] PrinterTypeByPrefixIndex = new PrinterType[]
        {
            PrinterType.DesignerClassic,
            PrinterType.DesignerX,
            PrinterType.DesignerXPro,
            PrinterType.DesignerXL,
            PrinterType.DesignerXLPro,
            PrinterType.DesignerX2,
            PrinterType.DesignerXPro2,
            PrinterType.DesignerXL2,
            PrinterType.DesignerXLPro2
        };

        /// <summary>
        /// Region codes accepted by IsWrongSerial; the comparison lowercases the input first.
        /// </summary>
        private string[] RegionStringCodes = new string[] { "ru", "eu" };

        public OfflineRegForm()
        {
            InitializeComponent();
            translate();
        }

        /// <summary>
        /// Serial is checked as typed, while the masked boxes are blank when they hold only spaces;
        /// their TextString is filled with spaces when nothing has been typed.
        /// </summary>
        private bool HasEmptyFields
        {
            get
            {
                return string.IsNullOrEmpty(serNumTB.TextString)
                    || string.IsNullOrEmpty(hc1TB.TextString.Replace(" ", string.Empty))
                    || string.IsNullOrEmpty(hc2TB.TextString.Replace(" ", string.Empty))
                    || string.IsNullOrEmpty(licenseCode1TB.TextString.Trim(' '))
                    || string.IsNullOrEmpty(licenseCode2TB.TextString.Trim(' '));
            }
        }

        /// <summary>
        /// Everything before the first digit is treated as the model prefix and matched
        /// case-insensitively. For example, "SDXL…" gives prefix "sdxl" at index 7 and returns
        /// DesignerXL2. A serial with no digit, or one starting with a digit (empty prefix),
        /// returns PrinterType.None.
        /// </summary>
        public PrinterType GetPrinterTypeFromSerial(string serial)
        {
            PrinterType result = PrinterType.None;
            int digitIndex = serial.IndexOfAny("0123456789".ToCharArray());
            if (digitIndex != -1)
            {
                string prefix = serial.Substring(0, digitIndex);
                int prefixIndex = Array.IndexOf(PrinterStringCodes, prefix.ToLower());
                if (prefixIndex >= 0)
                {
                    result = PrinterTypeByPrefixIndex[prefixIndex];
                }
            }
            return result;
        }

        /// <summary>
        /// After the prefix, exactly SerialNumberLength (12) characters must follow: four free
        /// characters, a two-digit year, a two-digit month, a region and a two-character suffix.
        /// For example, "DX" + "0001" + "15" + "06" + "ru" + "ab" passes. Here year 15 and month 6
        /// are in range and "ru" is listed. Only the date and region are checked by content.
        /// </summary>
        public bool IsWrongSerial(string serial)
        {
            bool isWrong = true;
            int digitIndex = serial.IndexOfAny("0123456789".ToCharArray());
            if (digitIndex != -1)
            {
                string prefix = serial.Substring(0, digitIndex);
                serial = serial.Remove(0, prefix.Length);
                if (PrinterStringCodes.Contains(prefix.ToLower()) && serial.Length == SerialNumberLength)
                {
                    string number = serial.Substring(0, 4);
                    int year = 0;
                    if (int.TryParse(serial.Substring(4, 2), out year))
                    {
                        int month = 0;
                        if (int.TryParse(serial.Substring(6, 2), out month))
                        {
                            string region = serial.Substring(8, 2);
                            string suffix = serial.Substring(10, 2);
                            // Accepts years 10–99 with months 1–12, plus the two fixed year/month
                            // pairs 9/17 and 11/17.
                            bool dateOk = (year >= 10 && year <= 99 && month >= 1 && month <= 12)
                                || ((year == 9 || year == 11) && month == 17);
                            if (dateOk && RegionStringCodes.Contains(region.ToLower()))
                            {
                                isWrong = false;
                            }
                        }
                    }
                }
            }
            return isWrong;
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, so these translated texts replace
        /// the designer's literal texts. Layout is suspended so the many text changes are laid out
        /// once.
        /// </summary>
        public void translate()
        {
            SuspendLayout();
            formCaptionLabel.Text = Trans.T("L_OFFLINE_REG");
            step1TitleLabel.Text = Trans.T("L_OFFLINE_REG_STEP1_TITLE");
            step2TitleLabel.Text = Trans.T("L_OFFLINE_REG_STEP2_TITLE");
            step3TitleLabel.Text = Trans.T("L_OFFLINE_REG_STEP3_TITLE");
            step1Label.Text = Trans.T("L_OFFLINE_REG_STEP1");
            step2Label.Text = Trans.T("L_OFFLINE_REG_STEP2");
            step3Label.Text = Trans.T("L_OFFLINE_REG_STEP3");
            serNumLabel.Text = Trans.T("L_OFFLINE_REG_SERIAL");
            hc1Label.Text = Trans.T("L_OFFLINE_REG_HC1");
            hc2Label.Text = Trans.T("L_OFFLINE_REG_HC2");
            licenseCodeLabel.Text = Trans.T("L_OFFLINE_REG_LICENSE_CODE");
            serialErrorLabel.Text = Trans.T("L_OFFLINE_REG_SERIAL_ERROR");
            hc1ErrorLabel.Text = Trans.T("L_OFFLINE_REG_HC1_ERROR");
            hc2ErrorLabel.Text = Trans.T("L_OFFLINE_REG_HC2_ERROR");
            license1ErrorLabel.Text = Trans.T("L_OFFLINE_REG_LICENSE_ERROR");
            license2ErrorLabel.Text = Trans.T("L_OFFLINE_REG_LICENSE_ERROR");
            info.Text = Trans.T("L_OFFLINE_REG_INFO");
            // Clearing first keeps repeated calls from stacking link ranges. A link is added only
            // when the translated link text appears inside the info text, and its LinkData is what
            // info_LinkClicked opens.
            info.Links.Clear();
            string linkText = Trans.T("L_OFFLINE_REG_INFO_LINK");
            int linkStart = info.Text.IndexOf(linkText);
            if (linkStart >= 0)
            {
                info.Links.Add(linkStart, linkText.Length, Trans.T("L_OFFLINE_REG_INFO_LINK_DATA"));
            }
            activationButton.Text = Trans.T("B_OFFLINE_REG_ACTIVATE");
            ResumeLayout();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = PolygonX.Properties.Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = PolygonX.Properties.Resources.FormCloseButton;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so only one field group is flagged at
        /// a time. Each hardware code is checked on its own before the two are checked as one
        /// combined value.
        /// </summary>
        private void activationButton_Click(object sender, EventArgs e)
        {
            if (!SerialId.IsValid(serNumTB.TextString))
            {
                serNumTB.ErrorState = true;
                serialErrorLabel.Visible = true;
                return;
            }
            if (!HC1Number.IsValid(HC1Number.Normalize(hc1TB.TextString)))
            {
                hc1TB.ErrorState = true;
                hc1ErrorLabel.Visible = true;
                return;
            }
            if (!HC1Number.IsValid(HC1Number.Normalize(hc2TB.TextString)))
            {
                hc2TB.ErrorState = true;
                hc2ErrorLabel.Visible = true;
                return;
            }
            // A failure of the combined check cannot be pinned to one box, so both hardware fields
            // are flagged.
            if (!HC12Number.IsValid(HC12Number.Normalize(hc1TB.TextString + hc2TB.TextString)))
            {
                hc1TB.ErrorState = true;
                hc1ErrorLabel.Visible = true;
                hc2TB.ErrorState = true;
                hc2ErrorLabel.Visible = true;
                return;
            }
            // The license is checked against the parsed serial and the raw concatenated hardware
            // text, so it depends on all three inputs. A mismatch flags both license boxes.
            byte[] license = LicenseNumber.LicenseStringToBytes(licenseCode1TB.TextString + licenseCode2TB.TextString);
            if (!LicenseNumber.IsValid(license, SerialId.Parse(serNumTB.TextString), hc1TB.TextString + hc2TB.TextString))
            {
                licenseCode1TB.ErrorState = true;
                license1ErrorLabel.Visible = true;
                licenseCode2TB.ErrorState = true;
                license2ErrorLabel.Visible = true;
                return;
            }
            // Only the printer type is set on the reported item. An unrecognised prefix reports
            // PrinterType.None.
            UsedPrintersListChanged?.Invoke(new List<PrinterItem>
            {
                new PrinterItem { Type = GetPrinterTypeFromSerial(serNumTB.TextString) }
            });
            Activated?.Invoke(this, new EventArgs());
            Close();
        }

        private void activationButton_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = PolygonX.Properties.Resources.ButtonEnterHovered;
        }

        private void activationButton_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = PolygonX.Properties.Resources.ButtonEnterOn;
        }

        /// <summary>
        /// Swaps the button artwork so that the disabled state shown through HasEmptyFields is also
        /// visible.
        /// </summary>
        private void activationButton_EnabledChanged(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button.Enabled)
            {
                button.BackgroundImage = PolygonX.Properties.Resources.ButtonEnterOn;
                return;
            }
            button.BackgroundImage = PolygonX.Properties.Resources.ButtonEnterOff;
        }

        private void fields_KeyUp(object sender, KeyEventArgs e)
        {
            // Returning early keeps the error labels that Return just raised through ProcessCmdKey
            // from being cleared on key release.
            if (e.KeyCode == Keys.Return)
            {
                return;
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Left)
            {
                MyTextBox textBox = sender as MyTextBox;
                // With masks like "AAAA  AAAA", groups start at 6 and 12. A caret landing on 6
                // after Backspace or Left moves to 4, the end of the previous group, skipping the
                // two separator spaces.
                if (textBox.SelectionStart != 0 && textBox.SelectionStart % 6 == 0)
                {
                    textBox.Select(textBox.SelectionStart - 2, 0);
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                MyTextBox textBox = sender as MyTextBox;
                // A caret landing on 5 (or 11) moves forward by two.
                if ((textBox.SelectionStart + 1) % 6 == 0)
                {
                    textBox.Select(textBox.SelectionStart + 2, 0);
                }
            }
            SuspendLayout();
            // Any edit re-evaluates whether activation is allowed and clears every error mark, not
            // only the one for the edited field.
            activationButton.Enabled = !HasEmptyFields;
            serNumTB.ErrorState = false;
            hc1TB.ErrorState = false;
            hc2TB.ErrorState = false;
            licenseCode1TB.ErrorState = false;
            licenseCode2TB.ErrorState = false;
            serialErrorLabel.Visible = false;
            hc1ErrorLabel.Visible = false;
            hc2ErrorLabel.Visible = false;
            license1ErrorLabel.Visible = false;
            license2ErrorLabel.Visible = false;
            ResumeLayout();
        }

        private void fields_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uppercasing here lets typed hexadecimal letters and serial prefixes reach the boxes
            // in capitals. Prefix lookups lowercase again, so either case matches.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void fields_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrows, digits, numpad digits and A–F pass through. Any other key has its character
            // suppressed unless Control or Shift is held. serNumTB does not subscribe to this
            // handler, so the serial box accepts any character.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                    return;
            }
            if (!e.Control && !e.Shift)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void fields_Click(object sender, EventArgs e)
        {
            MyTextBox textBox = sender as MyTextBox;
            // Clicking beyond the typed text snaps the caret to just after the last assigned mask
            // position.
            int lastAssigned = textBox.MaskedTextProvider.LastAssignedPosition;
            if (textBox.SelectionStart > lastAssigned)
            {
                textBox.Select(lastAssigned + 1, 0);
                return;
            }
            // A click on position 5 moves the caret back to 4, and a click on 6 or 12 moves it
            // forward by one.
            if ((textBox.SelectionStart + 1) % 6 == 0)
            {
                textBox.Select(textBox.SelectionStart - 1, 0);
                return;
            }
            if (textBox.SelectionStart != 0 && textBox.SelectionStart % 6 == 0)
            {
                textBox.Select(textBox.SelectionStart + 1, 0);
            }
        }

        private void info_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData comes from translate; a link without string data does nothing.
            string url = e.Link.LinkData as string;
            if (url != null)
            {
                Process.Start(url);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs a fixed extended-style flag into the base parameters, so it applies every
                // time the window handle is created.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return acts as the activation shortcut only when the button is enabled, and the key
            // is still passed to the base handler afterwards.
            if (keyData == Keys.Return && activationButton.Enabled)
            {
                activationButton.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Entering a field clears only that field's error mark, so marks on other fields stay
        /// until the next keystroke.
        /// </summary>
        private void serNumTB_Enter(object sender, EventArgs e)
        {
            serNumTB.ErrorState = false;
            serialErrorLabel.Visible = false;
        }

        private void hc1TB_Enter(object sender, EventArgs e)
        {
            hc1TB.ErrorState = false;
            hc1ErrorLabel.Visible = false;
        }

        private void hc2TB_Enter(object sender, EventArgs e)
        {
            hc2TB.ErrorState = false;
            hc2ErrorLabel.Visible = false;
        }

        private void licenseCode1TB_Enter(object sender, EventArgs e)
        {
            licenseCode1TB.ErrorState = false;
            license1ErrorLabel.Visible = false;
        }

        private void licenseCode2TB_Enter(object sender, EventArgs e)
        {
            licenseCode2TB.ErrorState = false;
            license2ErrorLabel.Visible = false;
        }
    }
}
