/*
 * For tool-change lines T0, T1, T10 and T11, finds a G0 by the same rule as
 * Script_CopyG0BeforeToolChange, a G92 with an E value right after the tool change and a G0 within
 * the next two lines, and rewrites the tool-change line to carry that G0's text.
 */
using Slicer.Engine.PostProcessor;
using System;
using System.Collections.Generic;

namespace Slicer.Engine.PostProcessor.Scripts
{
    public class Script_ToolChangeArgsAddFromG0 : ISctiptInjection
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
                for (var nextCmd = cmd.Next; nextCmd != null && i < 4; i++, nextCmd = nextCmd.Next)
                {
                    val = nextCmd.Value;

                    if (val != null)
                    {
                        command = val.Command;
                        switch (command)
                        {
                            case "G92":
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
                    // Swaps the command word in the G0 text for the tool's: with 'T1', 'G92 E0',
                    // 'G0 X10 Y20', the first line becomes 'T1 X10 Y20' and is re-parsed; Replace
                    // is case-sensitive and changes every occurrence of the word.
                    var nLine = toCopy.Line.Replace(toCopy.Command, cmd.Value.Command);
                    cmd.Value.SetLine(nLine);
                }
            }
        }
    }
}
