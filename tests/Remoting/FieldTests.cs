/*
 * Checks that a mandatory LocaleString field which also allows expressions only counts as filled
 * when it holds a LocaleString with a value.
 */
using System.Collections.Generic;
using System.Globalization;
using torlaNex.Remoting.Objects;
using Xunit;

namespace BackEnd.Tests.Remoting
{
    public class FieldTests
    {
        [Fact]
        public void Mandatory_locale_string_field_counts_only_a_filled_locale_string()
        {
            var type = new FieldType { Id = "ProductName", DataType = DataType.LocaleString, Mandatory = true, ExpressionSupport = true };
            var filled = new LocaleString(new List<CultureInfo> { new CultureInfo("en") });
            filled[new CultureInfo("en")] = "Chair";

            // Expression text such as "=Name" doesn't satisfy a mandatory LocaleString field.
            Assert.False(new Field { FieldType = type, Data = "=Name" }.ValidateMandatory());
            // A LocaleString with text for its single language, English, passes.
            Assert.True(new Field { FieldType = type, Data = filled }.ValidateMandatory());
        }
    }
}
