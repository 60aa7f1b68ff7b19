/*
 * Computes a MultiBinding's value by running a Python expression, passed as the converter
 * parameter, on the bound values. Square brackets in the parameter become string.Format
 * placeholders, which are filled from the values array in invariant culture. The text is evaluated
 * by the shared IronPython engine and returned as a double or a string according to ReturnResult.
 * If the parameter is missing, not a string or empty, or if any step throws, the converter returns
 * Binding.DoNothing and the target keeps its current value.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;

namespace PythonExpressions
{
    public class PyMultiBindingConverter : IMultiValueConverter
    {
        private string expression;
        private ReturnResultType returnResult;

        private string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        [System.ComponentModel.TypeConverter(typeof(ReturnResultTypeConverter))]
        public ReturnResultType ReturnResult
        {
            get { return returnResult; }
            set { returnResult = value; }
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The parameter must be exactly of type string; any other type falls through to
                // DoNothing.
                if(parameter != null && parameter.GetType().Equals(typeof(string)))
                {
                    if(!string.IsNullOrEmpty(parameter.ToString()))
                    {
                        Expression = parameter.ToString();

                        Expression = Expression.Replace("[", "{");
                        Expression = Expression.Replace("]", "}");

                        // With the values {1.5, 2} and the parameter "[0]+[1]", this produces
                        // "1.5+2". Invariant culture keeps the dot as the decimal separator, and
                        // evaluation gives 3.5.
                        string result = string.Format(CultureInfo.InvariantCulture, Expression, values);

                        var engine = PythonSingleton.Instance.ScriptEngine;

                        ScriptSource source = engine.CreateScriptSourceFromString(result, SourceCodeKind.Expression);
                        object obj = source.Execute();

                        switch(ReturnResult)
                        {
                            case ReturnResultType.Double:
                                return double.Parse(obj.ToString());

                            case ReturnResultType.String:
                                return obj.ToString();
                        }
                    }
                    else
                    {
                        return Binding.DoNothing;
                    }
                }
                else
                {
                    return Binding.DoNothing;
                }
            }
            catch (Exception)
            {
                // Errors from formatting, Python parsing or execution, and double.Parse are all
                // absorbed here.
                return Binding.DoNothing;
            }

            // Reached only when ReturnResult matches neither case.
            return Binding.DoNothing;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
