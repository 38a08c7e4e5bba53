/*
 * Reduces an expression tree to a plain value. A ConstantExpression is read and cast directly; any
 * other tree is wrapped in a parameterless lambda, compiled and invoked on every call.
 */
using System;
using System.Linq.Expressions;

namespace Slicer.Engine.Settings.Parser
{
    public static class ConstExtension
    {

        public static int ConvertToInt(this Expression ex)
        {
            var result = 0;
            if (ex is ConstantExpression)
            {
                // The boxed constant must be a double, or the unboxing cast throws
                // InvalidCastException; the int cast truncates toward zero, so 2.9 gives 2 and
                // -2.9 gives -2.
                result = (int)((double) (ex as ConstantExpression).Value) ;
            }
            else
            {
                // The tree's type must be double for Lambda<Func<double>> to build.
                result = (int) (Expression.Lambda<Func<double>>(ex).Compile().Invoke());
            }
            return result;
        }

        public static double ConvertToDouble(this Expression ex)
        {
            var result = (0d);
            if (ex is ConstantExpression)
            {
                result = (double)(ex as ConstantExpression).Value;
            }
            else
            {
                result = Expression.Lambda<Func<double>>(ex).Compile().Invoke();
            }
            return result;
        }

        public static string ConvertToString(this Expression ex)
        {
            string result = null;
            if (ex is ConstantExpression)
            {
                // The constant must hold a string or null.
                result = (string)(ex as ConstantExpression).Value;
            }
            else
            {
                result = Expression.Lambda<Func<string>>(ex).Compile().Invoke();
            }
            return result;
        }


    }
}
