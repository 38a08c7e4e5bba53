/*
 * Shows the printers held in a shared dictionary keyed by MAC and lets the user tick, remove,
 * rename and locate them, search the local IPv4 interfaces for more, and save the list. The
 * constructor fills the owner-drawn list from the dictionary, and each row's Tag holds its Printer
 * object, which every handler reads back. A search starts one UdpListener per address:
 * PrinterFound events add or refresh entries, and Completed events count interfaceCnt down until
 * the controls are re-enabled. Network calls (Locate, ChangeName) are awaited with the controls
 * switched off through GUIEnable and an HourGlass held. Ticks and row order persist only when
 * SaveNetworkSettings is called.
 */
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading.Tasks;

namespace PolygonX.view.PersonalizationAndNetwork
{
	public partial class NetworkSettingsUC : UserControl
	{
		/// <summary>
		/// Turns the list, the add, remove, locate and search buttons and the name box on or off as
		/// one unit while a network call runs. Locate and search then swap their images through
		/// their EnabledChanged handlers.
		/// </summary>
		private bool GUIEnable
		{
			get { return gUIEnable; }
			set
			{
				if (gUIEnable != value)
				{
					gUIEnable = value;
					if (gUIEnable)
					{
						printersList.Enabled = true;
						addButton.Enabled = true;
						removeButton.Enabled = true;
						locateButton.Enabled = true;
						printerSearchButton.Enabled = true;
						nameTextBox.Enabled = true;
					}
					else
					{
						printersList.Enabled = false;
						addButton.Enabled = false;
						removeButton.Enabled = false;
						locateButton.Enabled = false;
						printerSearchButton.Enabled = false;
						nameTextBox.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Starts true, so the first assignment of false passes the change check and really
		/// disables the controls.
		/// </summary>
		private bool gUIEnable = true;

		/// <summary>
		/// Check-column images, drawn by printersList_DrawSubItem and also loaded into
		/// trickImageList.
		/// </summary>
		private Image nonCheckedImage;
		private Image CheckedImage;
		/// <summary>
		/// Name text format: left-aligned and vertically centred in the cell.
		/// </summary>
		private StringFormat sf;
		/// <summary>
		/// Set by every TextChanged on the name box that isn't suppressed. Cleared only after a
		/// successful rename, so Validated and Enter send ChangeName only after a real edit.
		/// </summary>
		private bool nameChanged;

		/// <summary>
		/// The caller's dictionary, keyed by MAC. Search results are checked against it, and
		/// removal deletes from it.
		/// </summary>
		private Dictionary<string, Printer> netPrintersList;
		/// <summary>
		/// Its subkeys are wiped and rewritten by SaveNetworkSettings, and it is passed to each
		/// UdpListener.
		/// </summary>
		private RegistryKey netPrintersListKey;

		/// <summary>
		/// Кол-во интерфейсов на которых мы начали поиск
		/// </summary>
		private int interfaceCnt;
		/// <summary>
		/// True once any search result had a MAC not yet in the dictionary. If it is still false
		/// when the last listener completes, the "no new printers" message is shown.
		/// </summary>
		private bool printersFounded;

		/// <summary>
		/// Held for a whole search, from the click until the last listener completes, or until no
		/// IPv4 address is found; it is disposed there.
		/// </summary>
		private HourGlass hg;
		/// <summary>
		/// The printer whose locate signal may still be on. Selection changes, an emptied list and
		/// handle destruction switch it off.
		/// </summary>
		private Printer currentPrinter;

		public NetworkSettingsUC(Dictionary<string, Printer> list, RegistryKey key)
		{
			InitializeComponent();

			nameTextBox.TextChanged += nameTextBox_TextChanged;

			// Rows become at least 25 pixels high.
			SetHeight(printersList, 25);

			sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Center;

			nonCheckedImage = Properties.Resources.check_box_2;
			CheckedImage = Properties.Resources.check_box_1;
			// Image 0 is the unchecked box and image 1 the checked one, both sized to the checked
			// image.
			trickImageList.ImageSize = CheckedImage.Size;
			trickImageList.Images.Add(nonCheckedImage);
			trickImageList.Images.Add(CheckedImage);

			printersList.BeginUpdate();
			// Clear drops the two designer columns too, so the three columns built below replace
			// them.
			printersList.Clear();
			printersList.OwnerDraw = true;
			ColumnHeader ch_checkbox = new ColumnHeader();
			ch_checkbox.Width = 40;
			printersList.Columns.Add(ch_checkbox);
			ColumnHeader chName = new ColumnHeader();
			// Example: a list 239 wide with a 17-pixel scroll bar gives 239 - 40 - 17 = 182.
			chName.Width = printersList.Width - ch_checkbox.Width - SystemInformation.VerticalScrollBarWidth;
			printersList.Columns.Add(chName);
			// Filler column as wide as a vertical scroll bar. printersList_Resize removes it while
			// a scroll bar shows and adds it back when none does.
			ColumnHeader ch_scroll = new ColumnHeader();
			ch_scroll.Width = SystemInformation.VerticalScrollBarWidth;
			printersList.Columns.Add(ch_scroll);
			netPrintersList = list;
			netPrintersListKey = key;
			// The first sub item stays empty because the check box is drawn in its place.
			foreach (KeyValuePair<string, Printer> kvp in netPrintersList)
			{
				ListViewItem lvi = new ListViewItem(new string[] { "", kvp.Value.Name });
				lvi.Checked = kvp.Value.Enabled;
				lvi.Tag = kvp.Value;
				printersList.Items.Add(lvi);
			}
			printersList.EndUpdate();

			// Lets a locate still running be switched off when the control goes away.
			HandleDestroyed += NetworkSettingsUC_HandleDestroyed;
			translate();
		}

		private async void NetworkSettingsUC_HandleDestroyed(object sender, EventArgs e)
		{
			// Only a locate started from this control is stopped, and the result of Locate(false)
			// is ignored here.
			if (currentPrinter != null && currentPrinter.Locating)
			{
				using (HourGlass hg = new HourGlass())
				{
					await currentPrinter.Locate(false);
					locateBlinkTimer.Stop();
					locateButton.BackgroundImage = Properties.Resources.indicator;
					currentPrinter = null;
				}
			}
		}
		/// <summary>
		/// Sets every caption and the locate tooltip from Trans.T keys. It runs once in the
		/// constructor and is public so it can be called again.
		/// </summary>
		public void translate()
		{
			printersInNetLabel.Text = Trans.T("L_NET_PRINTERS_IN_NET");
			printerSearchButton.Text = Trans.T("B_NET_PRINTERS_SEARCH");

			fixedVersionLabel.Text = Trans.T("L_NET_PRINTER_VERSION");
			fixedNameLabel.Text = Trans.T("L_NET_PRINTER_NAME");
			fixedSerialLabel.Text = Trans.T("L_NET_PRINTER_SERIAL");
			fixedIPLabel.Text = Trans.T("L_NET_PRINTER_IP");
			fixedConnTypeLabel.Text = Trans.T("L_NET_PRINTER_CONN_TYPE");
			fixedTypeLabel.Text = Trans.T("L_NET_PRINTER_TYPE");

			netPrinterToolTip.SetToolTip(locateButton, Trans.T("TT_NET_PRINTER_SEARCH"));
		}
		/// <summary>
		/// A ListView row is at least as tall as its small images, so a 1-by-height image list sets
		/// the row height without showing an icon.
		/// </summary>
		private void SetHeight(ListView listView, int height)
		{
			ImageList imgList = new ImageList();
			imgList.ImageSize = new Size(1, height);
			listView.SmallImageList = imgList;
		}

		/// <summary>
		/// Сохранение списка сетевых принтеров
		/// </summary>
		public void SaveNetworkSettings()
		{
			//Очистка списка
			foreach (string key in netPrintersListKey.GetSubKeyNames())
			{
				// Every stored printer is deleted first (no error if a key has already gone), so
				// removed printers vanish and the rest are rewritten in list order.
				netPrintersListKey.DeleteSubKeyTree(key, false);
			}
			//Заполнение списка
			foreach (ListViewItem lvi in printersList.Items)
			{
				// The row's tick, toggled in printersList_MouseDown, is copied into Enabled only
				// here.
				Printer np = lvi.Tag as Printer;
				np.Enabled = lvi.Checked;
				// The list position is the printer's sort index: Main gives a tile only to an
				// index of 0 or more.
				np.SaveParams(lvi.Index);
			}
		}
		private void printerSearchButton_MouseEnter(object sender, EventArgs e)
		{
			printerSearchButton.BackgroundImage = Properties.Resources.NetworkRefreshHovered;
		}

		/// <summary>
		/// While disabled, the image set by EnabledChanged is kept.
		/// </summary>
		private void printerSearchButton_MouseLeave(object sender, EventArgs e)
		{
			if (printerSearchButton.Enabled)
			{
				printerSearchButton.BackgroundImage = Properties.Resources.NetworkRefresh;
			}
		}

		/// <summary>
		/// Keeps the image in step with Enabled, which GUIEnable switches.
		/// </summary>
		private void printerSearchButton_EnabledChanged(object sender, EventArgs e)
		{
			if (printerSearchButton.Enabled)
			{
				printerSearchButton.BackgroundImage = Properties.Resources.NetworkRefresh;
			}
			else
			{
				printerSearchButton.BackgroundImage = Properties.Resources.NetworkRefreshDisabled;
			}
		}

		private async void printerSearchButton_Click(object sender, EventArgs e)
		{
			// Resets the found flag, locks the controls and takes the hourglass before any
			// listener can report.
			printersFounded = false;
			GUIEnable = false;
			hg = new HourGlass();
			IPHostEntry host;
			// POLYGONX_PRINTER_NET names the one address to search from (Utils.PrinterNet).
			host = Utils.PrinterNet != null ? new IPHostEntry { AddressList = new[] { Utils.PrinterNet } } : Dns.GetHostEntry(Dns.GetHostName());

			// Only IPv4 addresses get a listener, bound to that address on port 0 so the system
			// picks the port; interfaceCnt counts the listeners whose Completed is awaited.
			foreach (IPAddress ip in host.AddressList)
			{
				if (ip.AddressFamily == AddressFamily.InterNetwork)
				{
					interfaceCnt++;
					IPEndPoint iep = new IPEndPoint(ip, 0);
					UdpListener UDPServer = new UdpListener(iep, netPrintersListKey);
					UDPServer.PrinterFound += UDPServer_PrinterFound;
					UDPServer.Completed += UDPServer_Completed;
					// StartListen is retried once a second until it accepts, and the await keeps
					// the UI responsive between tries.
					while (!UDPServer.StartListen(Main.LookingTimeout))
					{
						await Task.Delay(1000);
					}
				}
			}
			// With no IPv4 address no Completed event will arrive, so the controls and hourglass
			// are restored here.
			if (interfaceCnt == 0)
			{
				GUIEnable = true;
				hg.Dispose();
			}
		}

		private void addButton_MouseEnter(object sender, EventArgs e)
		{
			addButton.BackgroundImage = Properties.Resources._14_knopka___navedenie;
		}
		private void addButton_MouseLeave(object sender, EventArgs e)
		{
			addButton.BackgroundImage = Properties.Resources._13_knopka__;
		}

		private void removeButton_MouseEnter(object sender, EventArgs e)
		{
			removeButton.BackgroundImage = Properties.Resources._1_udalit_profil_navedenie;
		}

		private void removeButton_MouseLeave(object sender, EventArgs e)
		{
			removeButton.BackgroundImage = Properties.Resources._1_udalit_profil;
		}

		/// <summary>
		/// Each finished listener is unsubscribed and counted off. Only the last one re-enables the
		/// controls, refreshes or picks a selection, reports when nothing new was found and ends
		/// the hourglass.
		/// </summary>
		private void UDPServer_Completed(object sender, EventArgs e)
		{
			UdpListener udps = sender as UdpListener;
			udps.PrinterFound -= UDPServer_PrinterFound;
			udps.Completed -= UDPServer_Completed;
			udps = null;
			interfaceCnt--;
			if (interfaceCnt == 0)
			{
				GUIEnable = true;
				if (printersList.SelectedItems.Count > 0)
				{
					// Called directly because refreshing a known printer doesn't change the
					// selection, yet its panel fields may need re-reading.
					printersList_SelectedIndexChanged(printersList, null);
				}
				else if (printersList.Items.Count > 0)
				{
					printersList.Items[0].Selected = true;
					printersList.Items[0].EnsureVisible();
				}
				if (!printersFounded)
				{
					MessageBox.Show(Trans.T("MB_NO_NEW_PRINTERS_FOUNDED"), Trans.T("MB_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				hg.Dispose();
			}
		}

		/// <summary>
		/// A new MAC gets a row and a dictionary entry. A known MAC updates the existing object
		/// with CopyFrom and disposes the incoming one, so rows and other references keep the same
		/// Printer.
		/// </summary>
		private void UDPServer_PrinterFound(object sender, Printer printer)
		{
			if (!netPrintersList.ContainsKey(printer.MAC))
			{
				printersFounded = true;
				printersList.BeginUpdate();
				ListViewItem lvi = new ListViewItem(new string[] { "", printer.Name });
				lvi.Checked = printer.Enabled;
				lvi.Tag = printer;
				printersList.Items.Add(lvi);
				printersList.EndUpdate();
				netPrintersList.Add(printer.MAC, printer);
			}
			else
			{
				Printer p = netPrintersList[printer.MAC];
				p.CopyFrom(printer);
				printer.Dispose();
				printer = null;
			}
		}
		/// <summary>
		/// Paints the default background, then fills a selected row with the highlight colour
		/// before the sub items draw over it.
		/// </summary>
		private void printersList_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Item.Selected)
			{
				SolidBrush br = new SolidBrush(Color.FromArgb(131, 147, 201));
				e.Graphics.FillRectangle(br, e.Item.Bounds);
			}
		}
		/// <summary>
		/// Column 0 draws the check image, column 1 the name (white on a selected row, black
		/// otherwise), and the filler column draws nothing.
		/// </summary>
		private void printersList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			int offset = 3;
			if (e.ColumnIndex == 0)
			{
				Rectangle rect;
				if (e.Item.Checked)
				{
					// Centres the image and shifts it 3 pixels right. Example: a 40-wide cell at x
					// 0, 25 high at y 0, with a 17-pixel image: x = 3 + 0 + 20 - 8 = 15, y = 0 +
					// 12 - 8 = 4.
					rect = new Rectangle(offset + e.Bounds.Left + e.Bounds.Width / 2 - CheckedImage.Width / 2, e.Bounds.Top + e.Bounds.Height / 2 - CheckedImage.Height / 2, CheckedImage.Width, CheckedImage.Height);
					e.Graphics.DrawImageUnscaled(CheckedImage, rect);
				}
				else
				{
					rect = new Rectangle(offset + e.Bounds.Left + e.Bounds.Width / 2 - nonCheckedImage.Width / 2, e.Bounds.Top + e.Bounds.Height / 2 - nonCheckedImage.Height / 2, nonCheckedImage.Width, nonCheckedImage.Height);
					e.Graphics.DrawImageUnscaled(nonCheckedImage, rect);
				}
			}
			if (e.ColumnIndex == 1)
			{
				if (e.Item.Selected)
				{
					e.Graphics.DrawString(e.SubItem.Text, e.Item.Font, Brushes.White, e.Bounds, sf);
				}
				else
				{
					e.Graphics.DrawString(e.SubItem.Text, e.Item.Font, Brushes.Black, e.Bounds, sf);
				}
			}
		}

		/// <summary>
		/// Only two cases act: an empty list clears the panel, and a selected row fills it. Rows
		/// with no selection, as happens briefly while the selection moves, leave the panel as it
		/// was.
		/// </summary>
		private async void printersList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((printersList.SelectedItems.Count == 0) && (printersList.Items.Count == 0))
			{
				// Before clearing, any locate still on is switched off; a failure is reported, but
				// the printer is forgotten anyway.
				if (currentPrinter != null && currentPrinter.Locating)
				{
					GUIEnable = false;
					using (HourGlass hg = new HourGlass())
					{
						var result = currentPrinter.Locate(false);
						await result;
						if (!result.Result)
						{
							MessageBox.Show(Trans.T("MB_NET_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						locateBlinkTimer.Stop();
						locateButton.BackgroundImage = Properties.Resources.indicator;
						currentPrinter = null;
					}
					GUIEnable = true;
				}
				// The empty panel shows the DesignerXPro icon and blank fields. The name is
				// cleared with TextChanged detached, so nameChanged stays as it was.
				StatusBox.Type = PrinterType.DesignerXPro;
				typeLabel.Text = string.Empty;
				IPLabel.Text = string.Empty;
				serialLabel.Text = string.Empty;
				versionLabel.Text = string.Empty;
				locateButton.Enabled = false;
				nameTextBox.TextChanged -= nameTextBox_TextChanged;
				nameTextBox.TextString = string.Empty;
				nameTextBox.TextChanged += nameTextBox_TextChanged;
				connTypeLabel.Text = string.Empty;

				nozzle1SizeLabel.Text = string.Empty;
				nozzle2SizeLabel.Text = string.Empty;
				filament1.Text = string.Empty;
				filament2.Text = string.Empty;
			}
			else
			{
				if (printersList.SelectedItems.Count > 0)
				{
					Printer netPrinter = printersList.SelectedItems[0].Tag as Printer;
					// Switches off the locate on the previous printer, which may be this one,
					// before showing the new row, and then records the new printer as current.
					if (currentPrinter != null && currentPrinter.Locating)
					{
						GUIEnable = false;
						using (HourGlass hg = new HourGlass())
						{
							var result = currentPrinter.Locate(false);
							await result;
							if (!result.Result)
							{
								MessageBox.Show(Trans.T("MB_NET_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							locateBlinkTimer.Stop();
							locateButton.BackgroundImage = Properties.Resources.indicator;
							currentPrinter = netPrinter;
						}
						GUIEnable = true;
					}
					StatusBox.Type = netPrinter.Type;
					// PrinterType.None shows a translated "unknown"; any other type indexes
					// PrinterIconControl.PrinterTypeString by its enum value.
					typeLabel.Text = netPrinter.Type == PrinterType.None ? Trans.T("UNKNOWN_PRINTER_TYPE") : PrinterIconControl.PrinterTypeString[(int)netPrinter.Type];
					IPLabel.Text = netPrinter.IP.ToString();
					// An empty serial is replaced by a translated placeholder.
					serialLabel.Text = netPrinter.Serial == string.Empty ? Trans.T("L_NET_PRINTER_NO_SERIAL") : netPrinter.Serial;
					versionLabel.Text = netPrinter.FirmwareVersion;
					locateButton.Enabled = true;
					// Refreshes the row text from the object, so a name changed on the Printer
					// elsewhere shows in the list.
					printersList.SelectedItems[0].SubItems[1].Text = netPrinter.Name;
					nameTextBox.TextChanged -= nameTextBox_TextChanged;
					nameTextBox.TextString = netPrinter.Name;
					nameTextBox.TextChanged += nameTextBox_TextChanged;
					connTypeLabel.Text = "Ethernet";

					// These five types show the second filament panel; every other type hides it.
					if ((netPrinter.Type == PrinterType.DesignerPRO250) || (netPrinter.Type == PrinterType.DesignerPRO) || (netPrinter.Type == PrinterType.DesignerXLPro)
						|| (netPrinter.Type == PrinterType.DesignerXPro2) || (netPrinter.Type == PrinterType.DesignerXLPro2))
					{
						fil2Panel.Visible = true;
					}
					else
					{
						fil2Panel.Visible = false;
					}

					// A nozzle type of 0 leaves the label blank; any other value is divided by
					// 100, so 40 shows as 0.4, with the decimal separator taken from
					// Main.main.provider.
					if (netPrinter.Nozzle1Type == 0)
					{
						nozzle1SizeLabel.Text = string.Empty;
					}
					else
					{
						nozzle1SizeLabel.Text = string.Format(Main.main.provider, "{0}", (netPrinter.Nozzle1Type / 100.0));
					}
					if (netPrinter.Nozzle2Type == 0)
					{
						nozzle2SizeLabel.Text = string.Empty;
					}
					else
					{
						nozzle2SizeLabel.Text = string.Format(Main.main.provider, "{0}", (netPrinter.Nozzle2Type / 100.0));
					}

					filament1.Text = netPrinter.Profile1Name;
					filament2.Text = netPrinter.Profile2Name;
				}
			}
		}

		private void printersList_Resize(object sender, EventArgs e)
		{
			// Width exceeding ClientSize.Width means a vertical scroll bar is taking space, so the
			// filler column goes. When the widths are equal again it comes back, and the columns
			// fit either way.
			if ((printersList.Width > printersList.ClientSize.Width) && (printersList.Columns.Count == 3))
			{
				printersList.Columns.RemoveAt(2);
			}
			else if ((printersList.Width == printersList.ClientSize.Width) && (printersList.Columns.Count == 2))
			{
				ColumnHeader ch = new ColumnHeader();
				ch.Width = SystemInformation.VerticalScrollBarWidth;
				printersList.Columns.Add(ch);
			}
		}

		/// <summary>
		/// Disposes the printer's PrinterGUI and the printer, drops it from the dictionary and its
		/// row. It then selects the row before it, or index 0 when the first row was removed:
		/// removing index 2 of 3 selects 1, and removing index 0 selects the old second row.
		/// </summary>
		private void removeButton_Click(object sender, EventArgs e)
		{
			if (printersList.SelectedItems.Count == 0)
			{
				return;
			}
			Printer p = printersList.SelectedItems[0].Tag as Printer;
			if (p.PrinterGUI != null)
			{
				p.PrinterGUI.Dispose();
			}
			netPrintersList.Remove(p.MAC);
			p.Dispose();
			p = null;
			printersList.BeginUpdate();
			int index = printersList.SelectedItems[0].Index;
			printersList.Items.RemoveAt(index);
			if (printersList.Items.Count > 0)
			{
				if (index > 0)
				{
					index--;
				}
				printersList.Items[index].Selected = true;
				printersList.Items[index].EnsureVisible();
			}
			else
			{
				// Same empty-panel reset as in printersList_SelectedIndexChanged, used when the
				// last row is removed.
				StatusBox.Type = PrinterType.DesignerXPro;
				typeLabel.Text = string.Empty;
				IPLabel.Text = string.Empty;
				serialLabel.Text = string.Empty;
				versionLabel.Text = string.Empty;
				locateButton.Enabled = false;
				nameTextBox.TextChanged -= nameTextBox_TextChanged;
				nameTextBox.TextString = string.Empty;
				nameTextBox.TextChanged += nameTextBox_TextChanged;
				connTypeLabel.Text = string.Empty;

				nozzle1SizeLabel.Text = string.Empty;
				nozzle2SizeLabel.Text = string.Empty;
				filament1.Text = string.Empty;
				filament2.Text = string.Empty;
			}
			printersList.EndUpdate();
		}
		/// <summary>
		/// Caps the name at 16 characters by truncating with the handler detached to avoid
		/// recursion. Pasting 20 characters keeps the first 16.
		/// </summary>
		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			string nl = nameTextBox.TextString;
			if (nl.Length > 16)
			{
				nameTextBox.TextChanged -= nameTextBox_TextChanged;
				nameTextBox.TextString = nameTextBox.TextString.Substring(0, 16);
				nameTextBox.TextChanged += nameTextBox_TextChanged;
			}
			nameChanged = true;
		}

		/// <summary>
		/// Runs when focus leaves the box after an edit. An empty name restores the printer's name
		/// without a network call.
		/// </summary>
		private async void nameTextBox_Validated(object sender, EventArgs e)
		{
			if (nameChanged)
			{
				if (printersList.SelectedItems.Count == 0)
				{
					return;
				}
				var lvi = printersList.SelectedItems[0];
				Printer printer = lvi.Tag as Printer;
				if (nameTextBox.TextString.Length > 0)
				{
					GUIEnable = false;
					using (new HourGlass())
					{
						// Captured before the await, so text typed while ChangeName runs isn't
						// taken as the name that was set.
						var nameToSet = nameTextBox.TextString;
						var result = printer.ChangeName(nameToSet);
						await result;
						if (result.Result)
						{
							nameChanged = false;
							printer.Name = nameToSet;
							lvi.SubItems[1].Text = printer.Name;
							printer.PrinterGUI?.UpdateInfo();
						}
						else
						{
							MessageBox.Show(Trans.T("MB_NET_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							// On failure the old name is put back only if the box still holds the
							// rejected text, keeping anything typed meanwhile.
							if (nameTextBox.TextString == nameToSet)
							{
								nameTextBox.TextChanged -= nameTextBox_TextChanged;
								nameTextBox.TextString = printer.Name;
								nameTextBox.TextChanged += nameTextBox_TextChanged;
							}
						}
					}
					GUIEnable = true;
				}
				else
				{
					nameTextBox.TextChanged -= nameTextBox_TextChanged;
					nameTextBox.TextString = printer.Name;
					nameTextBox.TextChanged += nameTextBox_TextChanged;
				}
			}
		}

		/// <summary>
		/// Enter sends the rename at once, like Validated, but reads the box again after the await
		/// and restores the old name on any failure.
		/// </summary>
		private async void nameTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) && nameChanged)
			{
				if (printersList.SelectedItems.Count == 0)
				{
					return;
				}
				var lvi = printersList.SelectedItems[0];
				Printer printer = lvi.Tag as Printer;
				if (nameTextBox.TextString.Length > 0)
				{
					GUIEnable = false;
					using (new HourGlass())
					{
						var result = printer.ChangeName(nameTextBox.TextString);
						await result;
						if (result.Result)
						{
							nameChanged = false;
							printer.Name = nameTextBox.TextString;
							lvi.SubItems[1].Text = printer.Name;
							if (printer.PrinterGUI != null)
							{
								printer.PrinterGUI.UpdateInfo();
							}
							// Focus leaves the box; Validated then fires with nameChanged already
							// false, so the name isn't sent twice.
							printerNetParamsPanel.WorkingArea.Focus();
						}
						else
						{
							MessageBox.Show(Trans.T("MB_NET_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							nameTextBox.TextChanged -= nameTextBox_TextChanged;
							nameTextBox.TextString = printer.Name;
							nameTextBox.TextChanged += nameTextBox_TextChanged;
						}
					}
					GUIEnable = true;
				}
				else
				{
					nameTextBox.TextChanged -= nameTextBox_TextChanged;
					nameTextBox.TextString = printer.Name;
					nameTextBox.TextChanged += nameTextBox_TextChanged;
				}
			}
		}

		/// <summary>
		/// A click in the check column flips the tick; the row is still selected as usual. The tick
		/// reaches the printer only in SaveNetworkSettings.
		/// </summary>
		private void printersList_MouseDown(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo info = printersList.HitTest(e.X, e.Y);
			if (info != null && info.Item != null && info.SubItem != null)
			{
				int SubItemIndex = info.Item.SubItems.IndexOf(info.SubItem);
				if (SubItemIndex == 0)
				{
					info.Item.Checked = !info.Item.Checked;
				}
			}
		}

		/// <summary>
		/// Hovering over a name cell arms mainTimer (500 ms) to show "Name (Serial)" just below
		/// that cell. Moving over other cells or empty space cancels it and clears the tooltip.
		/// </summary>
		private void printersList_MouseMove(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo info = printersList.HitTest(e.X, e.Y);

			// Events repeated at the same position are ignored, so the pending tooltip isn't
			// reset.
			if (mLastPos != e.Location)
			{
				if (info.Item != null && info.SubItem != null)
				{
					if (info.Item.SubItems.IndexOf(info.SubItem) == 1)
					{
						// Staying on the same cell doesn't restart the timer, so each cell's
						// tooltip is armed once.
						if (info.SubItem != selectedSubItem && info.Item.Tag != null)
						{
							Printer p = info.Item.Tag as Printer;
							selectedSubItem = info.SubItem;
							toolTipText = p.Name + " (" + p.Serial + ")";
							toolTipLocation = new Point(info.SubItem.Bounds.Location.X, info.SubItem.Bounds.Location.Y + info.SubItem.Bounds.Height);
							mainTimer.Start();
						}
					}
					else
					{
						mainTimer.Stop();
						netPrinterToolTip.SetToolTip(printersList, string.Empty);
						selectedSubItem = null;
					}
				}
				else
				{
					mainTimer.Stop();
					netPrinterToolTip.SetToolTip(printersList, string.Empty);
					selectedSubItem = null;
				}
			}
			mLastPos = e.Location;
		}

		/// <summary>
		/// Cancels the tooltip when the mouse moves over the control outside the list, alongside
		/// printersList_MouseLeave.
		/// </summary>
		private void NetworkSettingsUC_MouseMove(object sender, MouseEventArgs e)
		{
			if (printersList != null)
			{
				if (!printersList.Bounds.Contains(e.X, e.Y))
				{
					mainTimer.Stop();
					netPrinterToolTip.SetToolTip(printersList, string.Empty);
					selectedSubItem = null;
				}
			}
		}

		/// <summary>
		/// One-shot: stops itself, then shows the text at toolTipLocation, which is relative to the
		/// list.
		/// </summary>
		private void mainTimer_Tick(object sender, EventArgs e)
		{
			mainTimer.Stop();
			netPrinterToolTip.Show(toolTipText, printersList, toolTipLocation);
		}
		private void locateButton_MouseEnter(object sender, EventArgs e)
		{
			// While blinking, the hover image would overwrite the blink frame, so it is skipped.
			if (!locateBlinkTimer.Enabled)
			{
				locateButton.BackgroundImage = Properties.Resources.indicator1;
			}
		}

		private void locateButton_MouseLeave(object sender, EventArgs e)
		{
			if (!locateBlinkTimer.Enabled && locateButton.Enabled)
			{
				locateButton.BackgroundImage = Properties.Resources.indicator;
			}
		}

		private void locateButton_EnabledChanged(object sender, EventArgs e)
		{
			if (locateButton.Enabled)
			{
				locateButton.BackgroundImage = Properties.Resources.indicator;
			}
			else
			{
				locateButton.BackgroundImage = Properties.Resources.indicator2;
			}
		}

		/// <summary>
		/// Starts locating when the printer isn't locating and stops it when it is. Success starts
		/// the blink and records the printer; stopping always resets the button image.
		/// </summary>
		private async void locateButton_Click(object sender, EventArgs e)
		{
			if (printersList.SelectedItems.Count == 0)
			{
				return;
			}
			var lvi = printersList.SelectedItems[0];
			Printer printer = lvi.Tag as Printer;
			if (!printer.Locating)
			{
				GUIEnable = false;
				using (new HourGlass())
				{
					var result = printer.Locate(true);
					await result;
					if (result.Result)
					{
						// The timer stops once tick_cnt drops below 0, after 21 ticks of 500 ms,
						// about 10.5 s; the printer's own locate state isn't changed by it.
						tick_cnt = 20;
						locateBlinkTimer.Start();
						currentPrinter = printer;
					}
					else
					{
						MessageBox.Show(Trans.T("MB_NET_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				GUIEnable = true;
			}
			else
			{
				GUIEnable = false;
				using (new HourGlass())
				{
					var result = printer.Locate(false);
					await result;
					if (!result.Result)
					{
						MessageBox.Show(Trans.T("MB_NET_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					locateBlinkTimer.Stop();
					locateButton.BackgroundImage = Properties.Resources.indicator;
					currentPrinter = printer;
				}
				GUIEnable = true;
			}
		}

		private void locateBlinkTimer_Tick(object sender, EventArgs e)
		{
			tick = !tick;
			// Frames are drawn only while enabled, so the disabled image set by EnabledChanged
			// stays.
			if (locateButton.Enabled)
			{
				if (tick)
				{
					locateButton.BackgroundImage = Properties.Resources.indicator3;
				}
				else
				{
					locateButton.BackgroundImage = Properties.Resources.indicator;
				}
			}
			tick_cnt--;
			if (tick_cnt < 0)
			{
				locateBlinkTimer.Stop();
				if (locateButton.Enabled)
				{
					locateButton.BackgroundImage = Properties.Resources.indicator;
				}
			}
		}

		/// <summary>
		/// Blink ticks left, and which frame is showing.
		/// </summary>
		private int tick_cnt;
		private bool tick;

		/// <summary>
		/// Selecting the first row fires SelectedIndexChanged, which fills the panel.
		/// </summary>
		private void NetworkSettingsUC_Load(object sender, EventArgs e)
		{
			if (printersList.Items.Count > 0)
			{
				printersList.Items[0].Selected = true;
				printersList.Items[0].EnsureVisible();
			}
		}

		/// <summary>
		/// Starts off the list, so the first MouseMove always counts as movement.
		/// </summary>
		private Point mLastPos = new Point(-1, -1);

		private Point toolTipLocation;
		private string toolTipText;
		/// <summary>
		/// The cell the pending or shown tooltip belongs to; null when none.
		/// </summary>
		private System.Windows.Forms.ListViewItem.ListViewSubItem selectedSubItem;

		private void printersList_MouseLeave(object sender, EventArgs e)
		{
			mainTimer.Stop();
			netPrinterToolTip.SetToolTip(printersList, string.Empty);
			selectedSubItem = null;
		}
	}
}
