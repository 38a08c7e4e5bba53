using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Lists.Collections;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The task base's helpers: its files, finding a task's copies, and the task tooltip.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Size of the task tooltip (picture and text); a user's task has a longer text.
        /// </summary>
        public const int AdvToolTipWidth = 220;
        public const int AdvToolTipHeight = 260;
        public const int AdvToolTipHeightUser = 300;

        /// <summary>
        /// The task files of the folder: all but those with the given extension (the queue order).
        /// </summary>
        public static IEnumerable<FileInfo> GetTaskFiles(DirectoryInfo dir, string excludedExtension)
        {
            return dir.GetFiles().Where(f => !f.Extension.Equals(excludedExtension, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The first node of the task base, at any level, holding the task: the same Guid, or for
        /// a task without one the same parameters.
        /// </summary>
        public static TreeListViewNode GetTaskCopyFileName(ShortTaskParamsClass task, TreeListViewNodeCollection nodes)
        {
            foreach (TreeListViewNode node in nodes)
            {
                if (node.Tag is FileQueueNodeParams fqnp && fqnp.NodeType != FileQueueNodeType.PrintListNode && IsSameTask(fqnp.TaskParams, task))
                    return node;
                TreeListViewNode found = node.Tag is FileQueueNodeParams ? GetTaskCopyFileName(task, node.Nodes) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The task's node among the tasks outside the print lists.
        /// </summary>
        public static TreeListViewNode GetRootTaskCopyFileName(ShortTaskParamsClass task, TreeListViewNodeCollection nodes)
        {
            return nodes.FirstOrDefault(n => n.Tag is FileQueueNodeParams fqnp && fqnp.NodeType == FileQueueNodeType.TaskFileNode && IsSameTask(fqnp.TaskParams, task));
        }

        private static bool IsSameTask(ShortTaskParamsClass a, ShortTaskParamsClass b)
        {
            return b.Guid != Guid.Empty ? a.Guid == b.Guid : a == b;
        }

        /// <summary>
        /// Draws the task tooltip on the screen behind it: the task's picture and the text.
        /// </summary>
        public static void CoolToolTipDraw(DrawToolTipEventArgs e, ShortTaskParamsClass task, Bitmap background)
        {
            if (background != null)
                e.Graphics.DrawImage(background, 0, 0);
            Rectangle frame = new Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1);
            e.Graphics.FillRectangle(Brushes.White, frame);
            e.Graphics.DrawRectangle(Pens.Gray, frame);
            int side = AdvToolTipWidth - 16;
            if (task.Icon != null)
                e.Graphics.DrawImage(task.Icon, new Rectangle(8, 8, side, side));
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, new Rectangle(8, side + 12, side, e.Bounds.Height - side - 16),
                Color.Black, TextFormatFlags.WordBreak);
        }
    }
}
