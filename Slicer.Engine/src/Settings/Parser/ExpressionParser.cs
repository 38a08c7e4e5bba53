/*
 * Turns a text formula into a LINQ expression tree and, on request, evaluates it. Sprache
 * combinators are layered by precedence: a Python-style "x if c else y" conditional, then logical,
 * bitwise, equality, relational, additive and multiplicative chains, then unary negation and
 * factors. Variables and a few named functions are resolved during parsing through the injected
 * context. Other calls bind by reflection to ExpressionFunctions. The finished tree is wrapped in
 * a parameterless lambda returning object, which Evaluate compiles and runs.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Globalization;
using Sprache;

namespace Slicer.Engine.Settings.Parser
{
    /// <summary>
    /// Every grammar rule is an expression-bodied property, so each access builds a fresh parser;
    /// rules that reach back to themselves go through Parse.Ref, which defers building the target
    /// until parse time, otherwise constructing the grammar would recurse without end.
    /// </summary>
    public class ExpressionParser
        : IExpressionParser
    {
        /// <summary>
        /// Set only in the constructor; it receives this parser on every variable lookup and
        /// context-specific function call.
        /// </summary>
        public IExpressionContext Context { get; private set; }

        public ExpressionParser(IExpressionContext context)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));
        }




        #region Math operators

        /// <summary>
        /// Token lets whitespace surround the operator, and Return drops the matched text and
        /// yields the node kind that ChainOperator hands to Expression.MakeBinary.
        /// </summary>
        private Parser<ExpressionType> Operator(string op, ExpressionType opType)
        {
            return Parse.String(op).Token().Return(opType);
        }

        private Parser<ExpressionType> Multiplicative_Multiply =>
            Operator("*", ExpressionType.MultiplyChecked);

        private Parser<ExpressionType> Multiplicative_Divide =>
            Operator("/", ExpressionType.Divide);

        private Parser<ExpressionType> Multiplicative_Modulo =>
            Operator("%", ExpressionType.Modulo);

        /// <summary>
        /// In the multiplicative alternatives "**" is tried ahead of "*", so "2**3" is not cut
        /// short at one "*". All four operators share one level and ChainOperator folds left, so
        /// "2*3**2" is (2*3)**2 = 36.0.
        /// </summary>
        private Parser<ExpressionType> Multiplicative_Power =>
            Operator("**", ExpressionType.Power);

        /// <summary>
        /// Addition and subtraction share one level and fold left, so "8-3-2" is (8-3)-2 = 3.0.
        /// </summary>
        private Parser<ExpressionType> Additive_Add =>
            Operator("+", ExpressionType.AddChecked);

        private Parser<ExpressionType> Additive_Subtract =>
            Operator("-", ExpressionType.SubtractChecked);



        private Parser<ExpressionType> Relational_GreaterThan =>
            Operator(">", ExpressionType.GreaterThan);

        private Parser<ExpressionType> Relational_GreaterThanOrEqual =>
            Operator(">=", ExpressionType.GreaterThanOrEqual);

        private Parser<ExpressionType> Relational_LessThan =>
            Operator("<", ExpressionType.LessThan);

        private Parser<ExpressionType> Relational_LessThanOrEqual =>
            Operator("<=", ExpressionType.LessThanOrEqual);

        private Parser<ExpressionType> Equality_Equal =>
            Operator("==", ExpressionType.Equal);

        private Parser<ExpressionType> Equality_NotEqual =>
            Operator("!=", ExpressionType.NotEqual);

        private Parser<ExpressionType> Bitwise_And =>
            Operator("&", ExpressionType.And);

        private Parser<ExpressionType> Bitwise_Or =>
            Operator("|", ExpressionType.Or);

        private Parser<ExpressionType> Bitwise_Not =>
            Operator("~", ExpressionType.Not);

        private Parser<ExpressionType> Bitwise_Xor =>
            Operator("^", ExpressionType.ExclusiveOr);

        /// <summary>
        /// Both spellings give AndAlso, which needs bool operands and evaluates the right side only
        /// when the left is true.
        /// </summary>
        private Parser<ExpressionType> Logical_And =>
             Operator("&&", ExpressionType.AndAlso)
            .Or(Operator("and", ExpressionType.AndAlso));

        private Parser<ExpressionType> Logical_OR =>
             Operator("||", ExpressionType.Or)
            .Or(Operator("or", ExpressionType.Or));



        /// <summary>
        /// Yields the double Math.PI; Variable could not read this name anyway, since its
        /// identifiers exclude dots.
        /// </summary>
        private Parser<ConstantExpression> Math_Pi_Constant =>
            Parse.String("math.pi").Text().Select(x => Expression.Constant(Math.PI)).Named("math_pi_const");

        #endregion

        #region Atomics

        /// <summary>
        /// The constant's value is the matched name itself, "abs" or "sign", as a string.
        /// </summary>
        private Parser<ConstantExpression> FunctionNameConstant =>
            Parse.String("abs").Or(Parse.String("sign")).Text().
            Select(x => Expression.Constant(x ?? "")).Named("func_const");

        /// <summary>
        /// Boolean.Parse ignores case, so all four spellings yield true or false.
        /// </summary>
        private Parser<ConstantExpression> BooleanConstant =>
            Parse.String("true").Or(Parse.String("false")).Or(Parse.String("True")).Or(Parse.String("False")).
            Text().Select(x => Expression.Constant(Boolean.Parse(x))).Named("bool_const");

        /// <summary>
        /// Every number literal becomes a double, so "3" is 3.0; this decides which overloads
        /// EvaluateFunction's reflection lookup can match.
        /// </summary>
        private Parser<ConstantExpression> DecimalConstant =>
            Parse.DecimalInvariant.Select(x => Expression.Constant(double.Parse(x, CultureInfo.InvariantCulture))).Named("double_const");

        private Parser<ConstantExpression> IntegerConstant =>
           Parse.Number.Select(x => Expression.Constant(int.Parse(x, CultureInfo.InvariantCulture))).Named("int_const");

        /// <summary>
        /// A string must close with the quote kind that opened it; there is no escape, so it cannot
        /// contain its own delimiter, and '' yields the empty string.
        /// </summary>
        private Parser<ConstantExpression> StringConstant =>
          // ( 'adsf' )
          (from open in Parse.Char('\'')
           from content in Parse.CharExcept('\'').Many().Text()
           from close in Parse.Char('\'')
           select Expression.Constant(content ?? ""))
          // ( "adsf" )
          .XOr(from open in Parse.Char('"')
               from content in Parse.CharExcept('"').Many().Text()
               from close in Parse.Char('"')
               select Expression.Constant(content ?? "")).Named("string_const");


        /// <summary>
        /// Token strips whitespace around whichever constant matches.
        /// </summary>
        private Parser<ConstantExpression> Expression_Constant =>
            (BooleanConstant.Or(DecimalConstant).Or(StringConstant).Or(FunctionNameConstant).Or(Math_Pi_Constant)).Token();

        /// <summary>
        /// Identifiers start with a letter or underscore and continue with letters, digits or
        /// underscores; the name is resolved while parsing, and the tree holds whatever expression
        /// the context returns.
        /// </summary>
        private Parser<Expression> Variable =>
            (from name in Parse.Identifier(Parse.Letter.Or(Parse.Char('_')), Parse.LetterOrDigit.Or(Parse.Char('_'))).Token()
             select EvaluateVariable(name)).Named("variable");

        /// <summary>
        /// Unlike Variable, later characters may include '.', so "math.sqrt" is read as one name
        /// and EvaluateFunction strips the prefix.
        /// </summary>
        private Parser<string> FunctionName =>
            Parse.Identifier(Parse.Letter.Or(Parse.Char('_')), Parse.LetterOrDigit.Or(Parse.Chars("_.")));

        // Example: myfunc()
        private Parser<Expression> FunctionWithoutArgs =>
            (from name in FunctionName
             from lparen in Parse.Char('(')
             from rparen in Parse.Char(')')
             select EvaluateFunction(name, new Expression[0])).Named("FunctionWithoutArgs");

        // Example: myfunc(!false, 123, true)
        private Parser<Expression> FunctionWithArgs =>
            (from name in FunctionName
             from lparen in Parse.Char('(')
             from expr in Parse.Ref(() => Expression_Condition).DelimitedBy(Parse.String(",").Token())
             from rparen in Parse.Char(')')
             select EvaluateFunction(name, expr.ToArray())).Named("Function");

        /// <summary>
        /// Empty parentheses need their own rule because DelimitedBy requires at least one
        /// argument; Or backtracks to the argument form when ")" does not follow "(" directly.
        /// Arguments are full conditional expressions separated by commas.
        /// </summary>
        private Parser<Expression> Expression_Function =>
            (FunctionWithoutArgs.Or(FunctionWithArgs)).Token();

        /// <summary>
        /// Parentheses are tried first so a grouped expression is not read as a function name or
        /// variable; Expression_Function comes before the constants, so "abs(" and "sign(" are calls
        /// while a bare abs or sign (the map argument) stays a name constant, and before Variable so
        /// "name(" is taken as a call rather than a bare identifier. Input that is none of these
        /// fails here with a ParseException.
        /// </summary>
        private Parser<Expression> Expression_Factor =>
            ((from lparen in Parse.Char('(')
             from expr in Parse.Ref(() => Expression_Condition).Token()
             from rparen in Parse.Char(')')
             select expr).Named("Math_Factor").
             Or(Expression_Function). // myfunc(4)
             Or((Parser<Expression>)Expression_Constant). // double, boolean, string
             Or(Variable)).Token();


        // Unary minus
        private Parser<Expression> Expression_ArithmeticNegate =>
            (from token in Parse.Char('-')
             from unary_factor in Expression_Factor
             select Expression.Negate(unary_factor)).Named("Expression_ArithmeticNegate");

        /// <summary>
        /// Expression.Not gives logical negation on bool and bitwise complement on integers; only a
        /// factor is negated, so "!a == b" groups as (!a) == b.
        /// </summary>
        private Parser<Expression> Expression_LogicalNegate =>
            (from token in Parse.String("not").Or(Parse.String("!"))
             from condition_factor in Expression_Factor
             select Expression.Not(condition_factor)).Named("Expression_LogicalNegate");

        /// <summary>
        /// Arithmetic negation binds tighter than any binary operator, so "-2**2" is Negate(2)
        /// raised to 2, giving 4.0.
        /// </summary>
        private Parser<Expression> Expression_Negate =>
            (Expression_ArithmeticNegate.Or(Expression_LogicalNegate).Or(Expression_Factor)).Token();

        // Order of operations: **, /, %, *
        private Parser<Expression> Expression_Multiplicative =>
            Parse.ChainOperator(Multiplicative_Power.Or(Multiplicative_Divide).Or(Multiplicative_Modulo).Or(Multiplicative_Multiply), Expression_Negate, Expression.MakeBinary);

        // Order of operations: +, -
        private Parser<Expression> Expression_Additive =>
            Parse.ChainOperator(Additive_Add.XOr(Additive_Subtract), Expression_Multiplicative, Expression.MakeBinary);

        /// <summary>
        /// "&gt;=" and "&lt;=" are tried before "&gt;" and "&lt;" so the two-character operators
        /// are not split after their first character.
        /// </summary>
        private Parser<Expression> Expression_Relational =>
            Parse.ChainOperator(
                Relational_GreaterThanOrEqual.
                Or(Relational_GreaterThan).
                Or(Relational_LessThanOrEqual).
                Or(Relational_LessThan), Expression_Additive, Expression.MakeBinary);

        /// <summary>
        /// Equality binds looser than relational and tighter than the bitwise level, so "a == b
        /// &amp; c" groups as (a == b) &amp; c.
        /// </summary>
        private Parser<Expression> Expression_Equality =>
            Parse.ChainOperator(Equality_Equal.XOr(Equality_NotEqual), Expression_Relational, Expression.MakeBinary);

        private Parser<Expression> Expression_Bitwise =>
            Parse.ChainOperator(Bitwise_And.XOr(Bitwise_Or).XOr(Bitwise_Not), Expression_Equality, Expression.MakeBinary);


        /// <summary>
        /// Lowest binary level; Expression_Condition wraps it to add the optional "if ... else"
        /// tail.
        /// </summary>
        private Parser<Expression> Expression_Logical =>
            Parse.ChainOperator(Logical_And.XOr(Logical_OR), Expression_Bitwise, Expression.MakeBinary);

        // Conditional: value if condition else other
        private Parser<Expression> Expression_Condition =>
            (from expression in Parse.Ref(() => Expression_Logical)
             from cont in Condition_Right_Option
             select Combine_Condition(expression, cont)).Named("Condition");

        /// <summary>
        /// Condition and else branch are both full conditionals, so "a if p else b if q else c"
        /// nests to the right as p ? a : (q ? b : c); once "if" appears, "else" is required.
        /// </summary>
        private Parser<IOption<(Expression _condition, Expression _false_result)>> Condition_Right_Option =>
            Parse.Optional((from _if in Parse.Token(Parse.String("if"))
                            from _condition in Parse.Ref(() => Expression_Condition)
                            from _else in Parse.Token(Parse.String("else"))
                            from _false_result in Parse.Ref(() => Expression_Condition)
                            select (_condition, _false_result)).Named("Condition_Option"));

        /// <summary>
        /// Without an "if" tail the expression passes through unchanged; otherwise
        /// Expression.Condition demands a bool test and same-typed branches, throwing
        /// ArgumentException, so "1 if p else 'x'" fails during parsing.
        /// </summary>
        private static Expression Combine_Condition(Expression _true_result, IOption<(Expression _condition, Expression _false_result)> cont)
        {
            if (cont.IsEmpty)
                return _true_result;
            else
                return Expression.Condition(cont.Get()._condition, _true_result, cont.Get()._false_result);
        }

        #endregion

        #region Lambda

        /// <summary>
        /// Parses a function expression
        /// </summary>
        private Parser<Expression<Func<object>>> Expression_Lambda =>
            (from body in Expression_Condition.End() // body is the first Expression parser
             select Expression.Lambda<Func<object>>(Expression.Convert(body, typeof(object))));

        #endregion

        #region Functions

        /// <summary>
        /// Parses as an expression and returns it as a lambda expression
        /// </summary>
        public Expression<Func<object>> ParseExpression(string text)
        {
            // Expression_Lambda applies End(), so leftover text is an error, and converts the body
            // to object so any result type fits; Sprache's Parse throws ParseException when the
            // text does not match.
            return Expression_Lambda.Parse(text);
        }


        /// <summary>
        /// Parses the expression, compiles it and returns its value
        /// </summary>
        public object Evaluate(string expression)
        {
            // Each call parses and compiles anew; nothing is cached between calls.
            return ParseExpression(expression).Compile().Invoke();
        }

        #endregion

        #region Evaluations 

        private Expression EvaluateVariable(string varName)
        {
            // This parser is passed along with the name; the returned expression is embedded in
            // the tree as is.
            return Context.GetValue(this, varName);
        }

        private Expression EvaluateFunction(string name, Expression[] parameters)
        {
            // Arguments are read by position without a count check, so "resolveOrValue()" throws
            // IndexOutOfRangeException.
            switch (name)
            {
                case nameof(ExpressionFunctions.resolveOrValue):
                    return Context.ResolveOrValue(this, parameters[0]);

                case nameof(ExpressionFunctions.extruderValue):
                    return Context.GetExtruderValue(this, parameters[0], parameters[1]);

                case nameof(ExpressionFunctions.extruderValues):
                    return Context.GetExtruderValues(this, parameters[0]);

                case nameof(ExpressionFunctions.defaultExtruderPosition):
                    // Any arguments are ignored; the result is always the double 0.0.
                    return Expression.Constant(0.0);

                default:
                    // "math.x" and "x" therefore reach the same lookup.
                    if (name.StartsWith("math."))
                        name = name.Substring(5);  // Remove math.

                    // GetMethod needs an exact match on the argument expressions' types and finds
                    // public methods only; since numbers are double, one numeric argument matches
                    // only a method taking one double.
                    var mi = typeof(ExpressionFunctions).GetTypeInfo().
                        GetMethod(name, parameters.Select(e => e.Type).ToArray());

                    // For "foo(1, 'a')" the message reads "Function 'foo(Double,String)' does not
                    // exist."
                    if (mi == null)
                        throw new ParseException(string.Format("Function '{0}({1})' does not exist.",
                            name,
                            string.Join(",", parameters.Select(e => e.Type.Name))));

                    // Expression.Call without an instance requires the matched method to be
                    // static.
                    return Expression.Call(mi, parameters);
            }
        }
        #endregion
    }
}
