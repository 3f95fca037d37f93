/*
 * Sends a whole Server tree through BinaryFormatter and back. It checks that the child names come
 * back in insertion order, that every channel property survives, and that references between
 * children point into the loaded graph.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CyveDex.Channels;
using Xunit;

namespace CyveDex.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Rewinding to position 0 is needed because Serialize leaves the stream at its end, where
        /// Deserialize would find nothing to read.
        /// </summary>
        public static T SaveAndLoad<T>(T configuration)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, configuration);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void AServerComesBackWithItsChannelsAndItsNameSearch()
        {
            Server server = new Server();
            NumericChannel level = new NumericChannel();
            level.Units = "m";
            level.Format = "F";
            level.DecimalDigits = 1;
            level.Minimum = -5;
            level.Maximum = 5;
            level.Description = "Tank level";
            // With Format "F" and one decimal digit, 2.04 prints as "2.0", as checked after
            // loading.
            level.Value = new Values.Double(2.04);
            server.Children.Add("Level", level);
            BooleanChannel pump = new BooleanChannel();
            pump.TrueText = "Running";
            pump.FalseText = "Stopped";
            pump.Value = Values.Values.False;
            server.Children.Add("Pump", pump);
            TextChannel state = new TextChannel();
            state.ToolTip = "Plant state";
            state.Value = new Values.Text("Idle");
            server.Children.Add("State", state);
            VariableChannel setpoint = new VariableChannel();
            setpoint.Value = new Values.Double(7);
            server.Children.Add("Setpoint", setpoint);
            // The one-argument Add takes the child's name from the object, here "Probe", which
            // then appears last in GetNames.
            server.Children.Add(new Probe("Probe"));

            Server loaded = SaveAndLoad(server);

            // The name is never set in this test, so "Server" is the Server's own default name.
            Assert.Equal("Server", loaded.Name);
            Assert.Equal(new[] { "Level", "Pump", "State", "Setpoint", "Probe" }, loaded.Children.GetNames());
            NumericChannel loadedLevel = (NumericChannel)loaded.FindObject("Level");
            // The expected values are boxed, so their types must match: -5.0 and 5.0 are written
            // as doubles because an int -5 would not equal a double.
            Assert.Equal(new object[] { "m", "F", 1, -5.0, 5.0, "Tank level", "2.0" },
                new object[] { loadedLevel.Units, loadedLevel.Format, loadedLevel.DecimalDigits, loadedLevel.Minimum, loadedLevel.Maximum, loadedLevel.Description, loadedLevel.ToString() });
            BooleanChannel loadedPump = (BooleanChannel)loaded.FindObject("Pump");
            Assert.Equal("Stopped", loadedPump.ToString());
            Assert.Equal("Running", loadedPump.TrueText);
            TextChannel loadedState = (TextChannel)loaded.FindObject("State");
            Assert.Equal(new[] { "Idle", "Plant state" }, new[] { loadedState.ToString(), loadedState.ToolTip });
            Assert.Equal(7.0, ((VariableChannel)loaded.FindObject("Setpoint")).Value.ToDouble());

            Probe probe = (Probe)loaded.FindObject("Probe");
            // Assert.Same shows that the probe's Search finds the very instance that FindObject
            // returns, not a copy of it.
            Assert.Same(loadedLevel, probe.Search("Level"));
        }
    }
}
