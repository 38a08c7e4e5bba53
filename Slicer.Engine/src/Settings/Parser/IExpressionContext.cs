/*
 * Gives an expression parser its settings: a global dictionary, one dictionary per extruder keyed
 * by int, methods that return lookups as LINQ expression trees, and a setting's declared type by
 * name.
 */
using Slicer.Engine.Settings.Config;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Slicer.Engine.Settings.Parser
{
    public interface IExpressionContext
    {
        ExpressionDictionary Settings { get; }
        Dictionary<int, ExpressionDictionary> Extruders { get; }
        Expression GetValue(ExpressionParser parser, string name);
        Expression ResolveOrValue(ExpressionParser parser, Expression exp);
        Expression GetExtruderValue(ExpressionParser parser, Expression exp_id, Expression exp_name);
        Expression GetExtruderValues(ExpressionParser parser, Expression exp_name);
        SettingType GetSettingType(string name);
    }
}
