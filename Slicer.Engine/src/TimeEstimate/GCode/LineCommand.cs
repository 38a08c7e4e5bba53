/*
 * Parses one G-code line into a command word and nullable numeric parameters. SetLine strips the
 * comment, accepts only commands from a fixed list, and reads each later word by its first letter.
 * A null field means the letter was absent. A bare letter marks the field present with NaN, or
 * with -1 for the integer fields. SetLine sets fields but never clears them, so Parse builds a
 * fresh instance for each line.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Slicer.Engine.TimeEstimate.GCode
{
    public class LineCommand
    {
        /// <summary>
        /// Raw text including any comment, or empty for an empty line or a lone ";".
        /// </summary>
        public string Line;

        /// <summary>
        /// Upper-case known command, or null when the line has no command or an unlisted one.
        /// </summary>
        public string Command;

        public float? X;
        public float? Y;
        public float? Z;
        public double? E;

        public float? F;

        public float? V;

        public float? I;
        public float? J;
        public float? K;
        public float? L;

        public float? A;
        public float? B;
        public float? C;

        /// <summary>
        /// Integer parameters. A value such as S1.5 is not an integer and does not parse.
        /// </summary>
        public int? S;
        public int? P;
        public int? T;

        /// <summary>
        /// Matched exactly after upper-casing. An unlisted word such as G28 leaves Command null and
        /// skips all parameters.
        /// </summary>
        private static string[] _KnownCommands = new string[]
        {
            "T0",
            "T1",
            "T10",
            "T11",
            "G0",
            "G1",
            "G10",
            "G11",
            "G92",
            "M532",
            "M1105",
            "M1109",
        };

        public bool HasCommand => Command != null;

        public void SetLine(string line)
        {
            // Such lines leave Command and every parameter null.
            if (String.IsNullOrEmpty(line) || line == ";")
            {
                this.Line = String.Empty;
                return;
            }

            this.Line = line;

            // Drops the text after the first ';'. For example, "G1 X10 ;move" becomes "G1 X10", and a
            // comment line such as ";G1 X10" leaves nothing.
            string commandSection = line.Split(new char[] { ';' }, 2)[0].Trim();

            // Splits on spaces only and drops empty entries, so "G1  X10" gives ["G1", "X10"].
            // Tabs are not separators.
            string[] commandParts = commandSection.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // A comment-only line leaves this array empty, so Command stays null and the loop
            // below does not run.
            if (commandParts.Length > 0)
            {
                // The match ignores case, and Command is stored upper case, so "g1" is read as "G1".
                if (_KnownCommands.Contains(commandParts[0].ToUpperInvariant()))
                {
                    this.Command = commandParts[0].Trim().ToUpperInvariant();
                }
                else
                {
                    return;
                }
            }

            for (int i = 1; i < commandParts.Length; i++)
            {
                // Upper-casing lets "x10" match the 'X' case.
                string cmd = commandParts[i].ToUpperInvariant();

                if (cmd.Length < 1)
                {
                    continue;
                }

                // A letter with no number, as in "G1 X", records only that the parameter was
                // present.
                if (cmd.Length == 1)
                {
                    switch (cmd[0])
                    {
                        case 'X':
                            this.X = float.NaN;
                            continue;
                        case 'Y':
                            this.Y = float.NaN;
                            continue;
                        case 'Z':
                            this.Z = float.NaN;
                            continue;
                        case 'E':
                            this.E = double.NaN;
                            continue;
                        case 'F':
                            this.F = float.NaN;
                            continue;

                        case 'V':
                            this.V = float.NaN;
                            continue;

                        case 'I':
                            this.I = float.NaN;
                            continue;
                        case 'J':
                            this.J = float.NaN;
                            continue;
                        case 'K':
                            this.K = float.NaN;
                            continue;
                        case 'L':
                            this.L = float.NaN;
                            continue;

                        case 'A':
                            this.A = float.NaN;
                            continue;
                        case 'B':
                            this.B = float.NaN;
                            continue;
                        case 'C':
                            this.C = float.NaN;
                            continue;

                        case 'S':
                            this.S = -1;
                            continue;

                        case 'P':
                            this.P = -1;
                            continue;

                        case 'T':
                            this.T = -1;
                            continue;

                        // Letters not listed here are ignored.
                        default:
                            continue;
                    }
                }
                // The rest of the word is the value, so "X10.5" gives 10.5 and "E-2.5" gives -2.5.
                // InvariantCulture makes '.' the decimal separator whatever the machine's locale.
                // A malformed value such as "XAB" throws out of SetLine.
                switch (cmd[0])
                {
                    case 'X':
                        this.X = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'Y':
                        this.Y = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'Z':
                        this.Z = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'E':
                        this.E = double.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'F':
                        this.F = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;

                    case 'V':
                        this.V = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;

                    case 'I':
                        this.I = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'J':
                        this.J = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'K':
                        this.K = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'L':
                        this.L = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;

                    case 'A':
                        this.A = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'B':
                        this.B = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;
                    case 'C':
                        this.C = float.Parse(cmd.Substring(1), CultureInfo.InvariantCulture);
                        continue;

                    case 'S':
                        // Parsed without InvariantCulture, unlike the float fields.
                        this.S = int.Parse(cmd.Substring(1));
                        continue;

                    case 'P':
                        this.P = int.Parse(cmd.Substring(1));
                        continue;

                    case 'T':
                        this.T = int.Parse(cmd.Substring(1));
                        continue;

                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Shortcut for a fresh instance, so no values carry over from another line.
        /// </summary>
        public static LineCommand Parse(string line)
        {
            var obj = new LineCommand();
            obj.SetLine(line);
            return obj;
        }
    }
}
