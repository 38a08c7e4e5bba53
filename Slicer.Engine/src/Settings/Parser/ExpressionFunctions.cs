/*
 * Supplies the functions that setting expressions call, with every number typed as double so
 * results mix freely in arithmetic. Scalar math wraps System.Math. The list helpers reduce or map
 * a List of doubles, and a few overloads take strings or bools. Setting lookups are declared here
 * only as signatures.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.Settings.Parser
{
    // Curaの式で使われている関数・メソッドの実装
    public static class ExpressionFunctions
    {
        // Mathers
        public static double round(double val)
        {
            // Math.Round uses banker's rounding by default, so 2.5 gives 2 and 3.5 gives 4.
            return Math.Round(val);
        }
        public static double round(double val, double decimals)
        {
            // The decimals count is truncated to int first, so 1.9 acts as 1; Math.Round throws
            // ArgumentOutOfRangeException outside 0 to 15.
            return Math.Round(val, (int)decimals);
        }
        public static double max(double val1, double val2)
        {
            return Math.Max(val1, val2);
        }


        public static double min(double val1, double val2)
        {
            return Math.Min(val1, val2);
        }

        public static double ceil(double val)
        {
            return Math.Ceiling(val);
        }

        public static double radians(double val)
        {
            // Converts degrees to radians, so 180 gives π and 90 gives π/2.
            return val / 180.0d * Math.PI;
        }
        public static double tan(double val)
        {
            return Math.Tan(val);
        }

        public static double sin(double val)
        {
            return Math.Sin(val);
        }

        public static double cos(double val)
        {
            return Math.Cos(val); ;
        }

        public static double sqrt(double val)
        {
            return Math.Sqrt(val);
        }

        public static double floor(double val)
        {
            return Math.Floor(val);
        }

        public static double @int(double val)
        {
            // Truncates toward zero, unlike floor, so -2.7 gives -2 where floor gives -3.
            return (int)val;
        }

        public static double abs(double val)
        {
            return Math.Abs(val);
        }

        public static double sign(double val)
        {
            // Returns -1, 0 or 1 as a double; Math.Sign throws ArithmeticException for NaN.
            return Math.Sign(val);
        }

        // List Functions
        public static List<double> map(string func, List<double> items)
        {
            // Only "abs" and "sign" are mapped; any other name throws NotImplementedException.
            switch (func)
            {
                case "abs":
                    return items.Select(i => abs(i)).ToList();
                case "sign":
                    return items.Select(i => sign(i)).ToList();
                default:
                    throw new System.NotImplementedException($"undefined function map: '{func}'");
            }
        }

        public static double max(List<double> items)
        {
            // Max and Min throw InvalidOperationException on an empty list, while Sum of an empty
            // list returns 0.
            return items.Max();
        }

        public static double min(List<double> items)
        {
            return items.Min();
        }

        public static double sum(List<double> items)
        {
            return items.Sum();
        }

        /// <summary>
        /// A truth test given as a number: 1 when any element is not 0, so [0, 5] gives 1.
        /// </summary>
        public static double any(List<double> items)
        {
            return items.Any(i => i != 0) ? 1 : 0;
        }

        public static string any(List<string> items)
        {
            // Returns the first string without testing it, and First throws on an empty list.
            return items.First();
        }

        public static bool any(List<bool> items)
        {
            // True when at least one element is true; an empty list gives false.
            return items.Any(b => b);
        }

        // Setting lookups. ExpressionParser.EvaluateFunction hands these calls to the
        // IExpressionContext by name, so the bodies never run.
        public static object resolveOrValue(string name) => throw new NotSupportedException();

        public static object extruderValue(double extruder, string name) => throw new NotSupportedException();

        public static object extruderValues(string name) => throw new NotSupportedException();

        public static double defaultExtruderPosition() => throw new NotSupportedException();
    }
}
