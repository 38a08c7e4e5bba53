/*
 * Resolves setting names against a local ExpressionDictionary first and falls back to a base
 * IExpressionContext for any name the local set lacks. Extruder lookups skip the local set and
 * always go straight to the base. Contexts can therefore be stacked, with the innermost local set
 * taking priority.
 */
using Slicer.Engine.Settings.Config;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Slicer.Engine.Settings.Parser
{
    public class ChildExpressionContext : IExpressionContext
    {
        public IExpressionContext BaseContext { get; private set; }
        public ExpressionDictionary Settings { get; private set; }
        public ChildExpressionContext(IExpressionContext baseContext, ExpressionDictionary settings)
        {
            this.BaseContext = baseContext ?? throw new ArgumentNullException(nameof(baseContext));
            this.Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        /// <summary>
        /// Exposes the base's extruder table, so a child never adds extruder data of its own.
        /// </summary>
        public Dictionary<int, ExpressionDictionary> Extruders => this.BaseContext.Extruders;

        public Expression GetExtruderValue(ExpressionParser parser, Expression exp_id, Expression exp_name)
        {
            return this.BaseContext.GetExtruderValue(parser, exp_id, exp_name);
        }

        public Expression GetExtruderValues(ExpressionParser parser, Expression exp_name)
        {
            return this.BaseContext.GetExtruderValues(parser, exp_name);
        }

        public SettingType GetSettingType(string name)
        {
            if (this.Settings.Contains(name))
            {
                return this.Settings[name].Type;
            }
            else
            {
                return this.BaseContext.GetSettingType(name);
            }
        }

        public Expression GetValue(ExpressionParser parser, string name)
        {
            if (this.Settings.Contains(name))
            {
                // The local setting is evaluated right away and wrapped as a constant, so the tree
                // holds the value current at parse time rather than a later lookup.
                return Expression.Constant(this.Settings[name].GetValue(parser));
            }
            else
            {
                return this.BaseContext.GetValue(parser, name);
            }
        }

        public Expression ResolveOrValue(ExpressionParser parser, Expression exp)
        {
            // The expression must evaluate to a string, because ConvertToString casts or compiles
            // it as one.
            var name = exp.ConvertToString();
            if (this.Settings.Contains(name))
            {
                return Expression.Constant(this.Settings[name].GetValue(parser));
            }
            else
            {
                // The base receives the original expression, not the converted name, and resolves
                // it on its own terms.
                return this.BaseContext.ResolveOrValue(parser, exp);
            }
        }
    }
}
