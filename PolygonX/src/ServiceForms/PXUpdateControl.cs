/*
 * Shows an update panel that lists published releases, downloads the chosen one and runs it. The
 * static checkForUpdates asks the account manager for release info, keeps the highest build in a
 * shared static field and returns whether the panel should be shown. The host then calls
 * SetUpdateMode, and the UpdateMode setter rebuilds the child controls for that mode. The install
 * button, the Enter key and the skip/retry label all lead to DownloadAndInstall. It switches to
 * progress mode and feeds download progress into the bar. On success it writes the file to the
 * temp folder, starts it and closes the main form; otherwise it falls back to error mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;

namespace PolygonX.view.ServiceForms
{
  public class PXUpdateControl : UserControl, IActiveStateChangeable
  {
    #region Enums
    /// <summary>
    /// Each value picks which child controls the UpdateMode setter puts on the control; umEmpty
    /// leaves it with none.
    /// </summary>
    public enum UpdateModeType
    {
      umEmpty,
      umBase,
      umSilentBase,
      umProgress,
      umError
    }
    #endregion

    private EasyProgress updateProgress;
    private Label PXUpdateCaptionLabel;
    private LinkLabel info;
    private Label skipLabel;
    private Label currentVersionLabel;
    private Label updateToLabel;
    private ButtonWithCustomAlignmentClass installButton;
    private CustomComboBoxBN releasesComboBox;

    /// <summary>
    /// Set by SetControlState. While false, mouse enter and leave no longer swap the install button
    /// image, so the off image set on disable stays.
    /// </summary>
    private bool IsActiveState = true;

    /// <summary>
    /// Release of the last download attempt, kept so the retry label in error mode can start the
    /// same download again.
    /// </summary>
    private PublishFileHeaderDto lastReleaseInfo;
    /// <summary>
    /// Static so the check can run before any instance exists. checkForUpdates fills it with the
    /// highest-numbered release, and silent install and skip read it, so both rely on an earlier
    /// successful check.
    /// </summary>
    private static PublishFileHeaderDto newestBuildVersion;
    private UpdateModeType updateMode;

    private IContainer components;

    public event EventHandler SkipClick;

    /// <summary>
    /// Возвращает и устанавливает текущее состояние формы
    /// </summary>
    public UpdateModeType UpdateMode
    {
      get
      {
        return updateMode;
      }
      set
      {
        // Assigning the current mode again does nothing. Any change first removes all children, so
        // only the new mode's controls remain.
        if (updateMode != value)
        {
          this.Controls.Clear();

          updateMode = value;

          switch (updateMode)
          {
            case UpdateModeType.umBase:

              this.Controls.Add(PXUpdateCaptionLabel);
              PXUpdateCaptionLabel.Text = Trans.T("L_CHECK_UPDATES");
              // Centers the caption horizontally, using the width AutoSize has just set from the
              // new text: with the control 311 wide and a label 151 wide, x is (311 - 151) / 2 =
              // 80.
              PXUpdateCaptionLabel.Location = new Point((this.Width - PXUpdateCaptionLabel.Width) / 2, 37);

              this.Controls.Add(currentVersionLabel);
              currentVersionLabel.Text = string.Format(Trans.T("L_CURRENT_VERSION"), GlobalAccountManager.Instance.VersionPX);

              this.Controls.Add(updateToLabel);
              updateToLabel.Text = Trans.T("L_UPDATE_TO");

              this.Controls.Add(releasesComboBox);
              // Lists releases newest first by numeric version and leaves out the running build. A
              // Version that is not an integer makes int.Parse throw here.
              foreach (PublishFileHeaderDto release in GlobalAccountManager.Instance.ReleaseInfo.List.OrderByDescending(item => int.Parse(item.Version)))
              {
                int releaseIntVersion = int.Parse(release.Version);
                if(GlobalAccountManager.Instance.IntVersionPX != releaseIntVersion)
                {
                  releasesComboBox.Items.Add(release);
                }
              }
              // The install button shows only when there is a release to install.
              if(releasesComboBox.Items.Count > 0 )
              {
                // Preselects the newest listed release, so a click installs it unless the user
                // picks another.
                releasesComboBox.SelectedIndex = 0;
                this.Controls.Add(installButton);
                installButton.Location = new Point(54, 170);
              }

              break;
            case UpdateModeType.umSilentBase:

              this.Controls.Add(PXUpdateCaptionLabel);
              PXUpdateCaptionLabel.Text = Trans.T("L_UPDATE_PX");
              PXUpdateCaptionLabel.Location = new Point((this.Width - PXUpdateCaptionLabel.Width) / 2, 37);

              this.Controls.Add(info);

              this.Controls.Add(installButton);
              installButton.Location = new Point(54, 118);

              this.Controls.Add(skipLabel);
              skipLabel.Text = Trans.T("L_UPDATE_PX_SKIP");
              skipLabel.Location = new Point((this.Width - skipLabel.Width) / 2, 187);
              break;
            case UpdateModeType.umProgress:

              this.Controls.Add(PXUpdateCaptionLabel);
              PXUpdateCaptionLabel.Text = Trans.T("L_UPDATE_PX_PROGRESS");
              PXUpdateCaptionLabel.Location = new Point((this.Width - PXUpdateCaptionLabel.Width) / 2, 37);

              this.Controls.Add(updateProgress);
              // The bar restarts at zero on every entry to this mode.
              updateProgress.Progress = 0;
              break;
            case UpdateModeType.umError:
              this.Controls.Add(PXUpdateCaptionLabel);
              PXUpdateCaptionLabel.Text = Trans.T("L_UPDATE_PX_ERROR");
              PXUpdateCaptionLabel.Location = new Point((this.Width - PXUpdateCaptionLabel.Width) / 2, 37);

              this.Controls.Add(updateProgress);
              updateProgress.Progress = 0;

              this.Controls.Add(skipLabel);
              skipLabel.Text = Trans.T("L_UPDATE_PX_RETRY");
              skipLabel.Location = new Point((this.Width - skipLabel.Width) / 2, 187);
              break;
          }
        }
      }
    }

    public PXUpdateControl()
    {
      InitializeComponent();

      CreateComponents();
    }

    /// <summary>
    /// Silent mode offers only the newest build with a skip option; the other mode lets the user
    /// pick any listed release except the running one.
    /// </summary>
    public void SetUpdateMode(bool silent)
    {
      UpdateMode = silent ? UpdateModeType.umSilentBase : UpdateModeType.umBase;
    }

    /// <summary>
    /// Returns true when the panel should be shown. Example: builds 120 and 125 against running 121
    /// give a maximum of 125; non-silent returns true, and silent returns true unless 125 is the
    /// stored skipped build. With no newer build, non-silent still returns true if the maximum is
    /// above 0, so an older release can be picked. Disabled network services and failed requests
    /// return false, and message boxes appear only when not silent.
    /// </summary>
    public static async Task<bool> checkForUpdates(bool silent)
    {
      bool res = false;

      if (GlobalAccountManager.Instance.NetworkServicesEnabled)
      {
        var infoResult = GlobalAccountManager.Instance.GetReleaseInfoAsync();

        await infoResult;

        if (infoResult.Result == WebApiConnectionResult.rcSuccess)
        {
          // Starts at 0, so newestBuildVersion keeps its earlier value when no release has a
          // positive version.
          int maxIntVesrion = 0;
          foreach (var releaseInfo in GlobalAccountManager.Instance.ReleaseInfo.List)
          {
            int releaseIntVesrion = int.Parse(releaseInfo.Version);
            if (maxIntVesrion < releaseIntVesrion)
            {
              maxIntVesrion = releaseIntVesrion;
              newestBuildVersion = releaseInfo;
            }
          }

          if (maxIntVesrion > GlobalAccountManager.Instance.IntVersionPX)
          {
            if (!silent)
            {
              res = true;
            }
            else
            {
              // The stored value is the build the user chose to skip; a newer build differs from
              // it and is offered again.
              if (RegMemory.GetInt("checkUpdateSkipBuild", 0) != maxIntVesrion)
              {
                res = true;
              }
            }
          }
          else if(!silent)
          {
            if (maxIntVesrion == 0)
            {
              MessageBox.Show(Trans.T("L_NO_NEW_UPDATES"), Trans.T("L_UPDATE_STATUS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else
            {
              res = true;
            }
          }
        }
        else
        {
          if (!silent)
          {
            MessageBox.Show(Trans.T("MB_GET_NEW_RELEASE_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }

      return res;
    }

    /// <summary>
    /// Only the install button is toggled, and its EnabledChanged handler swaps in the matching on
    /// or off image.
    /// </summary>
    public void SetControlState(bool state)
    {
      IsActiveState = state;
      installButton.Enabled = state;
    }

    public void SetErrorState(WebApiConnectionResult result)
    {
    }

    private void CreateComponents()
    {
      PXUpdateCaptionLabel = new Label();
      PXUpdateCaptionLabel.AutoSize = true;
      PXUpdateCaptionLabel.Font = new Font("Trebuchet MS", 22, GraphicsUnit.Pixel);
      PXUpdateCaptionLabel.ForeColor = Color.FromArgb(0, 0, 0);
      PXUpdateCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;

      info = new LinkLabel();
      info.Font = new Font("Trebuchet MS", 11, GraphicsUnit.Pixel);
      info.ForeColor = Color.FromArgb(0, 0, 0);
      info.Location = new Point(0, 81);
      info.Size = new Size(311, 16);
      info.TabStop = true;
      info.TextAlign = ContentAlignment.MiddleCenter;
      info.Text = Trans.T("L_UPDATE_INFO");
      info.LinkColor = Color.FromArgb(131, 147, 202);
      info.VisitedLinkColor = Color.FromArgb(131, 147, 202);
      info.ActiveLinkColor = Color.FromArgb(100, 108, 138);
      info.Links.Clear();
      // The link covers the first occurrence of the link phrase inside the info text and carries
      // the target string that info_LinkClicked opens. If the translated text lacks the phrase, no
      // link is made.
      if(info.Text.IndexOf(Trans.T("L_UPDATE_INFO_LINK")) >= 0)
      {
        info.Links.Add(info.Text.IndexOf(Trans.T("L_UPDATE_INFO_LINK")), Trans.T("L_UPDATE_INFO_LINK").Length, Trans.T("L_UPDATE_INFO_LINK_DATA"));
      }
      info.LinkClicked += info_LinkClicked;

      currentVersionLabel = new Label();
      currentVersionLabel.AutoSize = true;
      currentVersionLabel.Font = new Font("Trebuchet MS", 11, GraphicsUnit.Pixel);
      currentVersionLabel.ForeColor = Color.FromArgb(48, 48, 48);
      currentVersionLabel.Location = new Point(51, 75);

      updateToLabel = new Label();
      updateToLabel.AutoSize = true;
      updateToLabel.Font = new Font("Trebuchet MS", 11, GraphicsUnit.Pixel);
      updateToLabel.ForeColor = Color.FromArgb(48, 48, 48);
      updateToLabel.Location = new Point(51, 99);

      releasesComboBox = new CustomComboBoxBN();
      releasesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      releasesComboBox.Font = new Font("Trebuchet MS", 13, GraphicsUnit.Pixel);
      releasesComboBox.ForeColor = Color.FromArgb(48, 48, 48);
      releasesComboBox.Location = new Point(54, 119);
      releasesComboBox.Size = new Size(203, 34);

      updateProgress = new EasyProgress();
      updateProgress.BackColor = Color.FromArgb(196, 196, 196);
      updateProgress.Location = new Point(18, 125);
      updateProgress.Maximum = 100;
      updateProgress.Progress = 0;
      updateProgress.Size = new Size(276, 10);
      updateProgress.Status = NetPrinterStatus.npsUpdateDownload;

      installButton = new ButtonWithCustomAlignmentClass();
      installButton.Active = false;
      installButton.BackgroundImage = Properties.Resources.ButtonEnterOn;
      installButton.BackgroundImageLayout = ImageLayout.None;
      installButton.Font = new Font("Trebuchet MS", 15, GraphicsUnit.Pixel);
      installButton.ForeColor = Color.FromArgb(255, 255, 255);
      installButton.Size = new Size(203, 52);
      installButton.Text = Trans.T("B_UPDATE_PX");
      installButton.TextAndImageAlign = ContentAlignment.MiddleCenter;
      installButton.Click += installButton_Click;
      installButton.EnabledChanged += installButton_EnabledChanged;
      installButton.MouseEnter += installButton_MouseEnter;
      installButton.MouseLeave += installButton_MouseLeave;

      skipLabel = new Label();
      skipLabel.AutoSize = true;
      skipLabel.Cursor = Cursors.Hand;
      skipLabel.Font = new Font("Trebuchet MS", 15, FontStyle.Underline, GraphicsUnit.Pixel);
      skipLabel.ForeColor = Color.FromArgb(131, 147, 202);
      skipLabel.TextAlign = ContentAlignment.TopCenter;
      skipLabel.Click += skipLabel_Click;
    }

    private void installButton_EnabledChanged(object sender, EventArgs e)
    {
      // Keeps the background image in step with the enabled state, which SetControlState drives.
      if ((sender as Button).Enabled)
      {
        (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
      } else
      {
        (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOff;
      }
    }

    private void installButton_MouseEnter(object sender, EventArgs e)
    {
      if (IsActiveState)
      {
        (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterHovered;
      }
    }

    private void installButton_MouseLeave(object sender, EventArgs e)
    {
      if (IsActiveState)
      {
        (sender as Button).BackgroundImage = Properties.Resources.ButtonEnterOn;
      }
    }

    private void installButton_Click(object sender, EventArgs e)
    {
      // Acts only in the two base modes, since the button is not on the control in the others.
      // umBase installs the combo box selection, and umSilentBase installs the build found by
      // checkForUpdates.
      switch (UpdateMode)
      {
        case UpdateModeType.umBase:
          {
            DownloadAndInstall(releasesComboBox.SelectedItem as PublishFileHeaderDto);
          }
          break;
        case UpdateModeType.umSilentBase:
          {
            DownloadAndInstall(newestBuildVersion);
          }
          break;
      }
    }

    private void skipLabel_Click(object sender, EventArgs e)
    {
      switch (UpdateMode)
      {
        case UpdateModeType.umSilentBase:
          {
            // Remembers the skipped build, so later silent checks stay quiet until a higher build
            // appears, then notifies the host through SkipClick.
            RegMemory.SetInt("checkUpdateSkipBuild", int.Parse(newestBuildVersion.Version));
            SkipClick?.Invoke(this, new EventArgs());
            break;
          }
        case UpdateModeType.umError:
          {
            // In error mode the label reads as retry and repeats the last attempted download.
            DownloadAndInstall(lastReleaseInfo);
            break;
          }
      }
    }

    private void info_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      var data = e.Link.LinkData as string;
      if(data != null)
      {
        Process.Start(data);
      }
    }

    private async void DownloadAndInstall(PublishFileHeaderDto releaseInfo)
    {
      // Returns with no mode change, for example when the combo box has no selection.
      if (releaseInfo == null)
      {
        return;
      }
      lastReleaseInfo = releaseInfo;

      UpdateMode = UpdateModeType.umProgress;
      // The progress handler is attached only for this download and detached once the task
      // completes.
      GlobalAccountManager.Instance.DownloadFileProgress += Instance_DownloadFileProgress;
      var result = GlobalAccountManager.Instance.DownloadReleaseAsync(releaseInfo.Id);
      await result;
      GlobalAccountManager.Instance.DownloadFileProgress -= Instance_DownloadFileProgress;

      if (result.Result.Item1 == WebApiConnectionResult.rcSuccess)
      {
        // Trailing separators are trimmed so this path can equal the GetDirectoryName result
        // compared below.
        string tempDir = Path.GetFullPath(Path.GetTempPath()).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        // Only the file-name part of the release name is kept. A name that yields no file name, or
        // a path whose folder is not exactly the temp folder, fails the check below and switches
        // to error mode.
        string filePath = Path.GetFullPath(Path.Combine(tempDir, Path.GetFileName(releaseInfo.Name ?? string.Empty)));
        if (!string.Equals(Path.GetDirectoryName(filePath), tempDir, StringComparison.OrdinalIgnoreCase))
        {
          UpdateMode = UpdateModeType.umError;
          return;
        }
        File.WriteAllBytes(filePath, result.Result.Item2);
        // The downloaded file is started directly as the process, and the main form is closed
        // after it starts.
        using (var process = new Process())
        {
          process.StartInfo.FileName = filePath;
          process.Start();
        }
        Main.main.Close();
      }
      else
      {
        UpdateMode = UpdateModeType.umError;
      }
    }

    private void Instance_DownloadFileProgress(object sender, KeyValuePair<long, long> e)
    {
      PolygonX.view.utils.Utils.InvokeIfRequired(this, c =>
      {
        // Treats Key as the part done and Value as the total; adding 0.5 before the int cast
        // rounds to the nearest percent. Example: 3 of 1000 gives 0.8, shown as 0; 5 of 1000 gives
        // 1.0, shown as 1; 512 of 1024 gives 50.5, shown as 50.
        float progress = 0.5f + (100.0f * e.Key / e.Value);
        if (progress != updateProgress.Progress)
        {
          updateProgress.Progress = (int)progress;
        }
      });
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Enter clicks install only while the button is enabled; the key is still passed on to the
      // base handler.
      if (keyData == Keys.Return)
      {
        if (installButton.Enabled)
        {
          installButton.PerformClick();
        }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.White;
      this.Font = new Font("Trebuchet MS", 11, FontStyle.Regular, GraphicsUnit.Pixel);
      this.ForeColor = Color.FromArgb(48, 48, 48);
      this.Name = "PXUpdateControl";
      this.Size = new Size(311, 236);
      this.ResumeLayout(false);
    }
  }
}
