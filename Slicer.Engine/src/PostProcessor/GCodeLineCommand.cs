/*
 * Parses one line of G-code into a command word and optional numeric parameters, keeping the raw
 * text in Line for later output. Only commands in a fixed set are parsed; for other lines Line is
 * kept, but Command stays null and no parameters are read. Parse builds a new instance, while
 * SetLine can be called again on an existing one, as the post-processing scripts do after
 * rewriting a line.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Slicer.Engine.PostProcessor
{
    public class GCodeLineCommand
    {
        /// <summary>
        /// Matched against the upper-cased first word, so 'g1' counts as G1; entries must be
        /// upper-case.
        /// </summary>
        private static string[] _knownCommands = new[] { "T0", "T1", "T10", "T11", "G0", "G1", "G10", "G11", "G92", "M532", "M1105" , "M1109" };

        /// <summary>
        /// Raw text including any comment; GCodeProcessorCached outputs this text, so rewriting a
        /// line means calling SetLine rather than changing the parsed fields.
        /// </summary>
        public string Line;

        /// <summary>
        /// Keeps the original casing of the first word, so string comparisons against it are
        /// case-sensitive.
        /// </summary>
        public string Command;
        public float? X, Y, Z;
        public double? E;
        public float? F;
        public float? V;
        public float? I, J, K, L;
        public float? A, B, C;
        public int? S, P, T;

        public bool HasCommand => Command != null;

        public void SetLine(string line)
        {
            // Null, empty or a bare ';' leave Line empty with nothing parsed. SetLine never clears
            // fields set by an earlier call; it only overwrites those named in the new line.
            if (string.IsNullOrEmpty(line) || line == ";")
            {
                Line = string.Empty;
                return;
            }
            Line = line;

            // Drops everything after the first ';', then splits on spaces, skipping runs of
            // blanks: 'G1  X10.5 E0.2 ; wall' gives ['G1', 'X10.5', 'E0.2'].
            var args = line.Split(new[] { ';' }, 2)[0].Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (args.Length > 0)
            {
                // Unknown first words return here with Command left null, so HasCommand is false
                // and their parameters are never parsed.
                if (!_knownCommands.Contains(args[0].ToUpperInvariant()))
                {
                    return;
                }
                Command = args[0].Trim();
            }

            for (int i = 1; i < args.Length; i++)
            {
                // Upper-casing lets lower-case letters such as 'x5' set X.
                var item = args[i].ToUpperInvariant();
                if (item.Length < 1)
                    continue;

                // A letter followed by a value is parsed; floats use the invariant culture, so '.'
                // is the decimal separator, and a malformed value such as 'XAB' makes Parse throw
                // FormatException.
                if (item.Length > 1)
                {
                    switch (item[0])
                    {
                        case 'X':
                            X = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'Y':
                            Y = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'Z':
                            Z = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'E':
                            E = double.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'F':
                            F = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'V':
                            V = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'I':
                            I = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'J':
                            J = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'K':
                            K = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'L':
                            L = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'A':
                            A = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'B':
                            B = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'C':
                            C = float.Parse(item.Substring(1), CultureInfo.InvariantCulture);
                            break;
                        case 'S':
                            S = int.Parse(item.Substring(1));
                            break;
                        case 'P':
                            P = int.Parse(item.Substring(1));
                            break;
                        case 'T':
                            T = int.Parse(item.Substring(1));
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A bare letter marks the parameter as present without a value: NaN for the
                    // float and double fields, -1 for S, P and T, as opposed to null meaning
                    // absent.
                    switch (item[0])
                    {
                        case 'X':
                            X = float.NaN;
                            break;
                        case 'Y':
                            Y = float.NaN;
                            break;
                        case 'Z':
                            Z = float.NaN;
                            break;
                        case 'E':
                            E = double.NaN;
                            break;
                        case 'F':
                            F = float.NaN;
                            break;
                        case 'V':
                            V = float.NaN;
                            break;
                        case 'I':
                            I = float.NaN;
                            break;
                        case 'J':
                            J = float.NaN;
                            break;
                        case 'K':
                            K = float.NaN;
                            break;
                        case 'L':
                            L = float.NaN;
                            break;
                        case 'A':
                            A = float.NaN;
                            break;
                        case 'B':
                            B = float.NaN;
                            break;
                        case 'C':
                            C = float.NaN;
                            break;
                        case 'S':
                            S = -1;
                            break;
                        case 'P':
                            P = -1;
                            break;
                        case 'T':
                            T = -1;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a fresh instance, so no values carry over from another line.
        /// </summary>
        public static GCodeLineCommand Parse(string line)
        {
            var result = new GCodeLineCommand();

            result.SetLine(line);

            return result;
        }
    }
}
