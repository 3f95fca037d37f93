/*
 * Checks the channel classes. Setting Value raises ValueChanged and then PropertyChanged, and only
 * when the value really differs. NumericChannel text follows Format and DecimalDigits, and
 * BooleanChannel shows its false text for the False value alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CyveDex.Channels;
using CyveDex.Values;
using Xunit;

namespace CyveDex.Tests
{
    public class ChannelTests
    {
        public ChannelTests()
        {
            // xUnit builds a new instance for each test, so every test runs under the invariant
            // culture and numbers print with a point.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void ValueRaisesBothEventsOnlyOnARealChange()
        {
            TextChannel channel = new TextChannel();
            List<string> events = new List<string>();
            channel.ValueChanged += (sender, newVal) => events.Add("value " + newVal);
            channel.PropertyChanged += (sender, e) => events.Add("property " + e.PropertyName);
            Value text = new Text("on");

            // Trace: text raises both events, the repeated text raises nothing, null raises both,
            // the repeated null raises nothing, and text raises both again. Six entries in all;
            // null prints as "value " because concatenating null gives an empty string.
            channel.Value = text;
            channel.Value = text;
            channel.Value = null;
            channel.Value = null;
            channel.Value = text;

            Assert.Equal(new[] { "value on", "property Value", "value ", "property Value", "value on", "property Value" }, events);
        }

        [Fact]
        public void NumericChannelTextFollowsFormatAndDecimalDigits()
        {
            NumericChannel channel = new NumericChannel();
            channel.Value = new Values.Double(2.5);
            Assert.Equal("2.5", channel.ToString());

            channel.Format = "F";
            channel.DecimalDigits = 3;
            Assert.Equal("2.500", channel.ToString());
            channel.Format = "N";
            channel.DecimalDigits = 1;
            Assert.Equal("2.5", channel.ToString());

            // An unknown format such as "Q" does not throw from the channel. Instead its text is
            // the FormatException message that double.ToString gives.
            channel.Format = "Q";
            string message = Assert.Throws<FormatException>(() => 2.5.ToString("Q")).Message;
            Assert.Equal(message, channel.ToString());
        }

        [Fact]
        public void BooleanChannelShowsFalseTextOnlyForFalse()
        {
            BooleanChannel channel = new BooleanChannel();
            channel.TrueText = "Open";
            channel.FalseText = "Shut";

            channel.Value = Values.Values.False;
            Assert.Equal("Shut", channel.ToString());
            channel.Value = Values.Values.True;
            Assert.Equal("Open", channel.ToString());
            // A zero number still shows TrueText; only the False value shows FalseText.
            channel.Value = new Values.Double(0);
            Assert.Equal("Open", channel.ToString());
        }
    }
}
