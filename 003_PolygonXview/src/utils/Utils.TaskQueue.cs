using System;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Lists.Collections;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Utils members of the local task queue (NetControlPolygonTasks, GCodeEditor).
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The size of a task's tooltip with its preview; a user's own task (UserType 0) has no
        /// line for who issued it.
        /// </summary>
        public const int AdvToolTipWidth = 260;
        public const int AdvToolTipHeight = 300;
        public const int AdvToolTipHeightUser = 280;

        /// <summary>
        /// The queue node (a task or a print list's item) of the same task, or null.
        /// </summary>
        public static TreeListViewNode GetTaskCopyFileName(ShortTaskParamsClass taskParams, TreeListViewNodeCollection nodes)
        {
            foreach (TreeListViewNode node in nodes)
            {
                FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;
                if (fqnp != null && fqnp.NodeType != FileQueueNodeType.PrintListNode && fqnp.TaskParams.Guid == taskParams.Guid)
                    return node;
                TreeListViewNode inner = GetTaskCopyFileName(taskParams, node.Nodes);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// The queue's top-level task node of the same task, or null.
        /// </summary>
        public static TreeListViewNode GetRootTaskCopyFileName(ShortTaskParamsClass taskParams, TreeListViewNodeCollection nodes)
        {
            foreach (TreeListViewNode node in nodes)
            {
                FileQueueNodeParams fqnp = node.Tag as FileQueueNodeParams;
                if (fqnp != null && fqnp.NodeType == FileQueueNodeType.TaskFileNode && fqnp.TaskParams.Guid == taskParams.Guid)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Paints a task's tooltip: the screen behind it, the task's preview and the tooltip text
        /// under it, and who issued the task when it is not the user's own.
        /// </summary>
        public static void CoolToolTipDraw(DrawToolTipEventArgs e, ShortTaskParamsClass taskParams, Bitmap background)
        {
            Graphics g = e.Graphics;
            if (background != null)
                g.DrawImageUnscaled(background, 0, 0);
            using (var frame = new SolidBrush(Color.FromArgb(230, 255, 255, 255)))
                g.FillRectangle(frame, e.Bounds);
            g.DrawRectangle(Pens.Gray, 0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1);
            int side = AdvToolTipWidth - 20;
            if (taskParams.Icon != null)
                g.DrawImage(taskParams.Icon, new Rectangle(10, 10, side, side));
            using (var font = new Font("Trebuchet MS", 13F, GraphicsUnit.Pixel))
            {
                string text = taskParams.UserType == 0 ? e.ToolTipText : e.ToolTipText + Environment.NewLine + Trans.T(taskParams.UserType == 1 ? "TT_TASK_ISSUE_CENTRAL" : "TT_TASK_ISSUE_CALL");
                g.DrawString(text, font, Brushes.Black, new RectangleF(10, side + 14, side, e.Bounds.Height - side - 18));
            }
        }
    }
}
