/*
 * Checks that the shared engine held by PythonSingleton evaluates a single Python expression built
 * from a template.
 */
using Microsoft.Scripting;
using Xunit;

namespace PythonExpressions.Tests
{
    public class PythonSingletonTests
    {
        [Fact]
        public void SharedEngineEvaluatesExpressionWithParametersPutIn()
        {
            // Brackets become braces so that string.Format fills them: "{0} * {1}" with "3" and
            // "4" gives "3 * 4".
            string expression = "[0] * [1]".Replace("[", "{").Replace("]", "}");
            string result = string.Format(expression, "3;4".Split(';'));

            object obj = PythonSingleton.Instance.ScriptEngine
                .CreateScriptSourceFromString(result, SourceCodeKind.Expression).Execute();

            Assert.Equal(12.0, double.Parse(obj.ToString()));
        }
    }
}
