/*
 * Checks the converter on PyExpressionExtension's ReturnResult property: a member name becomes its
 * ReturnResultType value, and other text throws FormatException.
 */
using System;
using System.ComponentModel;
using Xunit;

namespace PythonExpressions.Tests
{
    public class ReturnResultTests
    {
        private static TypeConverter ConverterOfReturnResult()
        {
            // The lookup is by property name, so if ReturnResult is renamed the indexer returns
            // null and this line fails.
            return TypeDescriptor.GetProperties(typeof(PyExpressionExtension))["ReturnResult"].Converter;
        }

        [Fact]
        public void XamlTextBecomesReturnResultType()
        {
            Assert.Equal(ReturnResultType.Double, ConverterOfReturnResult().ConvertFrom("Double"));
        }

        [Fact]
        public void TextThatNamesNoReturnResultTypeIsRefused()
        {
            Assert.Throws<FormatException>(() => ConverterOfReturnResult().ConvertFrom("Integer"));
        }
    }
}
