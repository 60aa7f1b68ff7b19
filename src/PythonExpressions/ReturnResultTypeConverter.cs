/*
 * Converts text to and from ReturnResultType values through the framework's enum converter.
 */
using System.ComponentModel;

namespace PythonExpressions
{
    public class ReturnResultTypeConverter : EnumConverter
    {
        public ReturnResultTypeConverter() : base(typeof(ReturnResultType))
        {
        }
    }
}
