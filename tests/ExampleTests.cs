/*
 * Runs the example's Main on a chosen item ID and number, captures what it prints and checks the
 * key lines.
 */
using System;
using System.IO;
using Xunit;

namespace CyveDex.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void TheExampleRunsItsArgumentsThroughTheStandIn()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Example.Program.Main(new[] { "Mixer.Speed", "12.5" });
            }
            finally
            {
                // The console is restored in finally, so a failing Main does not leave later tests
                // writing to this StringWriter.
                Console.SetOut(console);
            }
            string text = output.ToString();
            Assert.Contains("Device wrote 12.5 to Mixer.Speed; Item Level reads 12.5", text);
            // 6.25 is 12.5 / 2, the setpoint value that went back to the server through the item.
            Assert.Contains("the server holds 6.25", text);
            Assert.Contains("  Pump: Running", text);
        }
    }
}
