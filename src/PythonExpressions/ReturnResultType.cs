/*
 * Lists the kinds of value that the expression classes convert Python results into.
 */
namespace PythonExpressions
{
    public enum ReturnResultType
    {
        String,
        Double
    }
}
