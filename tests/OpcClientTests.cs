/*
 * Drives the Client, Group and Item objects against the in-process OpcServer. Plant builds a tree
 * in which a Group names its Client and each Item names its Group, all as sibling entries; Connect
 * on the server then links them. Values reads each item's current value type and text. The tests
 * cover values flowing both ways, per-group update rates and dead bands, a group whose client is
 * missing, and a save-and-load round trip.
 */
using System.Collections.Generic;
using System.Reflection;
using CyveDex.Channels;
using CyveDex.Servers.OpcClient;
using OpcServerStandIn;
using Xunit;

namespace CyveDex.Tests
{
    public class OpcClientTests
    {
        public OpcClientTests()
        {
            // xUnit builds a new instance of the class for each test, so registration runs before
            // every test.
            OpcServer.Register();
        }

        /// <summary>
        /// A configuration as the runtime environment builds it: a Client, a Group on it and two
        /// Items of one ID in that Group, joined by name.
        /// </summary>
        public static Server Plant(string clientName, string itemID)
        {
            Server server = new Server();
            Client client = new Client();
            client.Server = "Plant.Server";
            server.Children.Add("Client", client);
            Group group = new Group();
            // The group finds its client by this name when connecting; a name with no matching
            // entry leaves the group unconnected, as the third test shows.
            group.Client = clientName;
            group.UpdateRate = 0.25;
            group.DeadBand = 0.5;
            server.Children.Add("Group", group);
            foreach (string name in new[] { "First", "Second" })
            {
                Item item = new Item();
                item.Group = "Group";
                item.ItemID = itemID;
                server.Children.Add(name, item);
            }
            return server;
        }

        /// <summary>
        /// Reads the non-public OpcGroup property by reflection so tests can see what the group
        /// handed to the server; the third test expects null when the client is missing.
        /// </summary>
        public static EvlaFen.GroupClass ServerGroup(Group group)
        {
            PropertyInfo opcGroup = typeof(Group).GetProperty("OpcGroup", BindingFlags.NonPublic | BindingFlags.Instance);
            return (EvlaFen.GroupClass)opcGroup.GetValue(group, null);
        }

        private static string[] Values(Server server)
        {
            Item first = (Item)server.FindObject("First"), second = (Item)server.FindObject("Second");
            return new[] { first.Value.GetType().Name + " " + first.Value, second.Value.GetType().Name + " " + second.Value };
        }

        [Fact]
        public void ItemsCarryTheServersValueBothWaysWhileConnected()
        {
            Server server = Plant("Client", "Tank.Level");
            List<string> changes = new List<string>();
            foreach (string name in new[] { "First", "Second" })
                ((Item)server.FindObject(name)).ValueChanged += (sender, newVal) => changes.Add(((Object)sender).Name + " " + newVal);
            server.Connect();

            Assert.Equal("OPC automation server stand-in, serving Plant.Server", ((Client)server.FindObject("Client")).VendorInfo);
            OpcServer.Write("Tank.Level", 2.5);
            Assert.Equal(new[] { "Double 2.5", "Double 2.5" }, Values(server));
            OpcServer.Write("Tank.Level", "Overflow");
            Assert.Equal(new[] { "Text Overflow", "Text Overflow" }, Values(server));
            Assert.Equal(new[] { "First 2.5", "Second 2.5", "First Overflow", "Second Overflow" }, changes);

            ((Item)server.FindObject("Second")).Value = new Values.Double(4);
            Assert.Equal(4.0, OpcServer.Read("Tank.Level"));
            Assert.Equal(new[] { "Double 4", "Double 4" }, Values(server));

            server.Disconnect();
            // After Disconnect, server writes no longer reach the items, which keep their last
            // value.
            OpcServer.Write("Tank.Level", 9.0);
            Assert.Equal(new[] { "Double 4", "Double 4" }, Values(server));
        }

        [Fact]
        public void EachGroupGetsItsOwnServerGroupWithItsUpdateRateInMillisecondsAndDeadBand()
        {
            Server server = Plant("Client", "Tank.Rate");
            Group other = new Group();
            other.Client = "Client";
            other.UpdateRate = 1;
            server.Children.Add("Other", other);
            server.Connect();
            Group group = (Group)server.FindObject("Group");
            // UpdateRate is in seconds here and in milliseconds on the server group: 0.25 becomes
            // 250 and 1 becomes 1000.
            Assert.Equal(new object[] { 250, 0.5, 1000 }, new object[] { ServerGroup(group).UpdateRate, ServerGroup(group).Deadband, ServerGroup(other).UpdateRate });

            // Changes made after connecting take effect at once. 0.0005 seconds is 0.5 ms, and the
            // server group is expected to hold 0.
            group.UpdateRate = 0.0005;
            group.DeadBand = 1.5;
            Assert.Equal(0, ServerGroup(group).UpdateRate);
            Assert.Equal(1.5, ServerGroup(group).Deadband);
        }

        [Fact]
        public void AGroupWithoutItsClientLeavesItselfAndItsItemsUnconnected()
        {
            Server server = Plant("Missing", "Tank.Orphan");
            server.Connect();

            Assert.Null(ServerGroup((Group)server.FindObject("Group")));
            OpcServer.Write("Tank.Orphan", 1.0);
            // Unconnected items stay at NaN, and a write through them leaves the server value
            // unchanged.
            Assert.Equal(new[] { "Double NaN", "Double NaN" }, Values(server));
            ((Item)server.FindObject("First")).Value = new Values.Double(3);
            Assert.Equal(1.0, OpcServer.Read("Tank.Orphan"));
        }

        [Fact]
        public void AConfigurationWithOpcObjectsComesBackWithTheirSettings()
        {
            // SaveAndLoad comes from ConfigurationTests; the loaded copy must keep every OPC
            // setting and still connect.
            Server loaded = ConfigurationTests.SaveAndLoad(Plant("Client", "Tank.Saved"));

            Assert.Equal("Plant.Server", ((Client)loaded.FindObject("Client")).Server);
            Group group = (Group)loaded.FindObject("Group");
            Assert.Equal(new object[] { "Client", 0.25, 0.5 }, new object[] { group.Client, group.UpdateRate, group.DeadBand });
            Item second = (Item)loaded.FindObject("Second");
            Assert.Equal(new[] { "Tank.Saved", "Group" }, new[] { second.ItemID, second.Group });

            loaded.Connect();
            OpcServer.Write("Tank.Saved", 6.5);
            Assert.Equal(new[] { "Double 6.5", "Double 6.5" }, Values(loaded));
        }
    }
}
