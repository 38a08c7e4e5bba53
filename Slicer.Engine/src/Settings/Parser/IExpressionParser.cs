/*
 * Evaluates an expression string, returning the result as an untyped object.
 */
namespace Slicer.Engine.Settings.Parser
{
    public interface IExpressionParser
    {
        object Evaluate(string expression);
    }
}
