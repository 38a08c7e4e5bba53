/*
 * Name-keyed store of expression values, with an existence check before indexing.
 */
namespace Slicer.Engine.Settings.Parser
{
    public interface IExpressionDictionary
    {
        bool Contains(string name);
        ExpressionValue this[string name] { get; set; }
    }
}
