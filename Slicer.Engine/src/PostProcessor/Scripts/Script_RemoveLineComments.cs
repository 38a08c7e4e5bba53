/*
 * Strips ';' comments and removes the node when nothing but a comment remains: ';LAYER:3' is
 * removed and 'G1 X5 ; wall' is re-parsed as 'G1 X5'.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.PostProcessor.Scripts
{
    public class Script_RemoveLineComments : ISctiptInjection
    {
        public void Process(LinkedListNode<GCodeLineCommand> cmd)
        {
            var val = cmd.Value;

            if (val == null)
                return;

            var line = val.Line;

            if (line == null) return;

            if (line.Contains(";"))
            {
                var sLine = line.Split(new[] { ';' })[0].Trim();

                if (sLine == string.Empty)
                {
                    cmd.List.Remove(cmd);
                    return;
                }
                // Re-parsing updates Line, the text that gets output.
                val.SetLine(sLine);
            }
        }
    }
}
