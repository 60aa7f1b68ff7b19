/*
 * Evaluates a Python expression once, while XAML is being processed, and supplies the result as a
 * property value. ExpressionParams is split on ParamsSplitChar, and the pieces fill Expression,
 * where square brackets stand in for string.Format placeholders. The finished text is run as one
 * expression on the shared IronPython engine, and the result is returned as a double or a string
 * depending on ReturnResult. For example, Expression "[0]*[1]" with ExpressionParams "2,3" and
 * ParamsSplitChar "," becomes "2*3" and yields 6.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;

namespace PythonExpressions
{
    public class PyExpressionExtension : MarkupExtension
    {
        private string expression;
        private string expressionParams;
        private string paramsSplitChar;
        private ReturnResultType returnResult;

        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        public string ExpressionParams
        {
            get { return expressionParams; }
            set { expressionParams = value; }
        }

        public string ParamsSplitChar
        {
            get { return paramsSplitChar; }
            set { paramsSplitChar = value; }
        }

        [TypeConverter(typeof(ReturnResultTypeConverter))]
        public ReturnResultType ReturnResult
        {
            get { return returnResult; }
            set { returnResult = value; }
        }

        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            try
            {
                // RemoveEmptyEntries drops empty pieces, so "2,,3" gives two parameters, and [1]
                // refers to 3.
                string[] param = ExpressionParams.Split(new string[] {ParamsSplitChar},
                    StringSplitOptions.RemoveEmptyEntries);

                Expression = Expression.Replace("[", "{");
                Expression = Expression.Replace("]", "}");

                // A placeholder index beyond the number of parameters makes string.Format throw,
                // and the exception propagates to the caller.
                string result = string.Format(Expression, param);

                var engine = PythonSingleton.Instance.ScriptEngine;

                // SourceCodeKind.Expression parses the text as a single expression, so Execute
                // returns its value.
                ScriptSource source = engine.CreateScriptSourceFromString(result, SourceCodeKind.Expression);
                object obj = source.Execute();

                switch (ReturnResult)
                {
                    case ReturnResultType.Double:
                        // The value is converted through its text, so a Python int result of 6
                        // becomes the double 6.
                        return double.Parse(obj.ToString());

                    case ReturnResultType.String:
                        return obj.ToString();
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Reached only when ReturnResult matches neither case above.
            return Binding.DoNothing;
        }
    }
}
