/*
 * For tool-change lines T0, T1, T10 and T11, when the next line is a G92 with an E value and a G0
 * follows within two more lines, inserts that G0's command object just before the tool change.
 */
using System.Collections.Generic;

namespace Slicer.Engine.PostProcessor.Scripts
{
    public class Script_CopyG0BeforeToolChange : ISctiptInjection
    {
        public void Process(LinkedListNode<GCodeLineCommand> cmd)
        {
            var val = cmd.Value;

            if (val == null)
                return;

            var command = val.Command;

            if (command == "T0" || command == "T1" || command == "T10" || command == "T11")
            {
                var hasExtrusion = false;

                GCodeLineCommand toCopy = null;

                int i = 1;
                // Scans at most three following nodes; setting i to 4 on a match ends the loop.
                for (var nextCmd = cmd.Next; nextCmd != null && i < 4; i++, nextCmd = nextCmd.Next)
                {
                    val = nextCmd.Value;

                    if (val != null)
                    {
                        command = val.Command;
                        switch (command)
                        {
                            case "G92":
                                // Only a G92 directly after the tool change counts; a G92 at
                                // position 2 or 3 resets the flag to false.
                                hasExtrusion = i == 1 && val.E != null;
                                break;

                            case "G0":
                                if (hasExtrusion && i > 1)
                                {
                                    toCopy = val;
                                    i = 4;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }

                if (toCopy != null)
                {
                    // Links the same instance into two nodes, so an edit to either node's value
                    // shows in both.
                    cmd.List.AddBefore(cmd, toCopy);
                }
            }
        }
    }
}
