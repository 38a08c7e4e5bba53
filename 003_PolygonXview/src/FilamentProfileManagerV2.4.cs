using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PolygonX.view
{
    /// <summary>
    /// The cloud tab's account calls (AccountManager). This file joins the build with
    /// AccountManager.
    /// </summary>
    public partial class FilamentProfileManagerV2
    {
        async partial void LoadCloudProfiles()
        {
            cloudInfoLabel.Visible = false;
            listCloudFilaments.Nodes.Clear();
            if (await GlobalAccountManager.Instance.GetOnlineProfilesTreeAsync() == WebApiConnectionResult.Ok)
            {
                SetTreeLevel(listCloudFilaments.Nodes, GlobalAccountManager.Instance.ProfilesList);
            }
            else
            {
                cloudInfoLabel.Text = Trans.T("L_GET_CLOUD_PROFILES_ERROR");
                cloudInfoLabel.ForeColor = Color.FromArgb(202, 143, 131);
                cloudInfoLabel.Visible = true;
            }
        }

        async partial void SelectCloudNode(LidorSystems.IntegralUI.Lists.TreeListViewNode node)
        {
            await SelectCloudNodeProfileAsync(node);
        }

        /// <summary>
        /// Shows the profile of a cloud tree node and downloads its contents first if they have not
        /// been loaded yet. Non-profile nodes disable the fields.
        /// </summary>
        private async Task SelectCloudNodeProfileAsync(LidorSystems.IntegralUI.Lists.TreeListViewNode node)
        {
            if (node.Tag is FileItem)
            {
                var fileItem = node.Tag as FileItem;
                // Empty Data means only the entry is known, not its contents, so it is fetched by
                // id before parsing.
                if (fileItem.Data.Length == 0)
                {
                    // The wait cursor lasts until the using block ends, that is, for the download
                    // only and not for parsing.
                    using (var hc = new HourGlass())
                    {
                        var fileItemCopy = fileItem;
                        // запрашиваем данные заново
                        SetEnabledState(false);

                        var t = GlobalAccountManager.Instance.GetOnlineProfileByIdAsync(fileItemCopy);

                        await t;
                        // On any result other than Success the method returns early with fields
                        // disabled. It shows a red notice and then reloads the whole profile tree.
                        if (t.Result != WebApiConnectionResult.Success)
                        {
                            cloudInfoLabel.Text = Trans.T("L_GET_CLOUD_PROFILES_ERROR");
                            cloudInfoLabel.ForeColor = Color.FromArgb(202, 143, 131);
                            cloudInfoLabel.Visible = true;
                            await GlobalAccountManager.Instance.GetOnlineProfilesTreeAsync();
                            return;
                        }
                    }
                }
                // Reached either because the data was already cached or because the fetch
                // succeeded and filled fileItem.Data.
                SetEnabledState(true);
                Filament f = new Filament();
                if (f.ImportFilament(fileItem.Data))
                {
                    ShowFilamentParams(f);
                }
                else
                {
                    MessageBox.Show(Trans.T("MB_PROFILE_BROKEN"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                SetEnabledState(false);
            }
        }
    }
}
