/*
 * Checks the Values types: arithmetic and its error values, comparison and increment, formatting
 * for each type, and their text type converters. Aliases put the value types in place of
 * System.Boolean, DateTime and Double, so the system types are written out in full.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using CyveDex.Values;
using Xunit;
using Boolean = CyveDex.Values.Boolean;
using DateTime = CyveDex.Values.DateTime;
using Double = CyveDex.Values.Double;

namespace CyveDex.Tests
{
    public class ValueTests
    {
        public ValueTests()
        {
            // Sets the thread's culture to invariant so numbers and dates parse and print the same
            // on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void DoubleArithmeticTakesDoublesAndOnlyAddTakesNumericText()
        {
            Assert.Equal(4.0, new Double(1.5).Add(new Double(2.5)).ToDouble());
            Assert.Equal(3.5, new Double(1.5).Add(new Text("2")).ToDouble());
            Assert.Equal(-1.0, new Double(1.5).Subtract(new Double(2.5)).ToDouble());
            Assert.Equal(6.0, new Double(1.5).Multiply(new Double(4)).ToDouble());
            Assert.Equal(0.5, new Double(1).Divide(new Double(2)).ToDouble());
            // Failures return shared sentinel values instead of throwing, so Assert.Same checks
            // identity with Values.Values.TypeMismatch.
            Assert.Same(Values.Values.TypeMismatch, new Double(1).Add(new Text("abc")));
            Assert.Same(Values.Values.TypeMismatch, new Double(1).Subtract(new Text("2")));
            Assert.Same(Values.Values.TypeMismatch, new Double(1).Multiply(Values.Values.True));
        }

        [Fact]
        public void TextAddConcatenatesAndOtherOperationsAreNotSupported()
        {
            Assert.Equal("A2.5", new Text("A").Add(new Double(2.5)).ToString());
            Assert.Equal("AB", new Text("A").Add(new Text("B")).ToString());
            Assert.Same(Values.Values.OperationNotSupported, new Text("A").Subtract(new Text("B")));
            // Text supports only Add, which appends the other value's text (A plus 2.5 gives
            // A2.5); Boolean supports no arithmetic.
            Assert.Same(Values.Values.OperationNotSupported, Values.Values.True.Add(Values.Values.One));
        }

        [Fact]
        public void ComparisonAndIncrementGoThroughToDouble()
        {
            Value v = new Double(1);
            // v++ uses Value's increment operator and rebinds v to the result; on a Boolean the
            // result is the OperationNotSupported sentinel.
            v++;
            Assert.Equal(2.0, v.ToDouble());
            Value flag = Values.Values.True;
            flag++;
            Assert.Same(Values.Values.OperationNotSupported, flag);

            Assert.True(new Double(1) < new Double(2));
            // Text "3" is compared as the number 3 against a plain double.
            Assert.True(new Text("3") > 2.5);
            Assert.True(Values.Values.True > Values.Values.False);
            // NaN compares false both ways, as IEEE comparisons do.
            Assert.False(new Double(double.NaN) < 1.0);
            Assert.False(new Double(double.NaN) > 1.0);
            Assert.True(new DateTime(new System.DateTime(2003, 1, 1, 12, 34, 56)) < new DateTime(new System.DateTime(2003, 1, 2, 0, 0, 1)));
        }

        [Fact]
        public void FormattingFollowsEachType()
        {
            Assert.Equal("3.14", new Double(3.14159).ToString("F2", CultureInfo.InvariantCulture));
            Assert.Equal("abc", new Text("abc").ToString("F2", CultureInfo.InvariantCulture));
            // Arrays format each element with the given format, inside braces and separated by
            // comma and space; an empty array gives {}.
            Assert.Equal("{1.00, 2.50}", new DoubleArray(new[] { 1.0, 2.5 }).ToString("F2", CultureInfo.InvariantCulture));
            Assert.Equal("{}", new DoubleArray(new double[0]).ToString());
            Assert.Equal("True", Values.Values.True.ToString());
            // A DateTime value's number is its OLE Automation date.
            Assert.Equal(new System.DateTime(2003, 1, 1, 12, 34, 56).ToOADate(), new DateTime(new System.DateTime(2003, 1, 1, 12, 34, 56)).ToDouble());
            Assert.Equal("???", new Value().ToString());
        }

        [Fact]
        public void TypeConvertersTurnTextIntoEachValueAndBack()
        {
            TypeConverter doubles = TypeDescriptor.GetConverter(typeof(Double));
            Assert.Equal(2.5, ((Double)doubles.ConvertFrom("2.5")).ToDouble());
            // Unparsable text converts to NaN instead of throwing, unlike the Boolean converter
            // below, which throws FormatException.
            Assert.True(double.IsNaN(((Double)doubles.ConvertFrom("abc")).ToDouble()));
            Assert.Equal("2.5", doubles.ConvertTo(new Double(2.5), typeof(string)));
            // Conversion to an unsupported target type returns the text Type Mismatch instead of
            // throwing.
            Assert.Equal("Type Mismatch", doubles.ConvertTo(new Double(2.5), typeof(int)));

            TypeConverter booleans = TypeDescriptor.GetConverter(typeof(Boolean));
            Assert.Equal(0, Values.Values.True.CompareTo(booleans.ConvertFrom(" TRUE ")));
            Assert.Throws<FormatException>(() => booleans.ConvertFrom("maybe"));
            Assert.Equal("False", booleans.ConvertTo(Values.Values.False, typeof(string)));

            Assert.Equal("x y", TypeDescriptor.GetConverter(typeof(Text)).ConvertFrom("x y").ToString());
            Assert.Equal("{2.5}", TypeDescriptor.GetConverter(typeof(DoubleArray)).ConvertFrom("2.5").ToString());
            // A single number becomes a one-element array, but a comma-separated list is expected
            // to give {NaN}, not two elements.
            Assert.Equal("{NaN}", TypeDescriptor.GetConverter(typeof(DoubleArray)).ConvertFrom("1, 2").ToString());
            Value date = (Value)TypeDescriptor.GetConverter(typeof(DateTime)).ConvertFrom("2003-01-01 12:34:56");
            Assert.Equal(new System.DateTime(2003, 1, 1, 12, 34, 56).ToOADate(), date.ToDouble());
            // A non-string source yields null, not a Double.
            Assert.Null(doubles.ConvertFrom(null, null, 2.5));
        }
    }
}
