/*
 * Exercises the named object tree. Server and Collection objects hold their children in a
 * ChannelCollection, and a lookup searches a node's own children before its parents. Renaming
 * rekeys an entry, and Connect and Disconnect on the server reach every descendant. Each test
 * builds a small tree by hand and checks object identity with Assert.Same.
 */
using CyveDex.Channels;
using Xunit;

namespace CyveDex.Tests
{
    public class ObjectTreeTests
    {
        [Fact]
        public void ServerFindsItsOwnChildrenByName()
        {
            Server server = new Server();
            Probe pump = new Probe("Pump");
            server.Children.Add(pump);

            Assert.Equal("Server", server.Name);
            Assert.Same(pump, server.FindObject("Pump"));
            Assert.Null(server.FindObject("Valve"));
        }

        [Fact]
        public void ANameAChildCannotFindIsFoundThroughItsParents()
        {
            Server server = new Server();
            Collection area = new Collection();
            area.Children = new ChannelCollection();
            // Add with a name keys the child by that name; the one-argument Add used for probes
            // keys them by their own Name.
            server.Children.Add("Area", area);
            Probe probe = new Probe("Probe");
            area.Children.Add(probe);
            NumericChannel level = new NumericChannel();
            server.Children.Add("Level", level);

            // Level is not among the area's children, so the probe's search must climb to the
            // server; an object with no parent gets null.
            Assert.Same(level, probe.Search("Level"));
            Assert.Same(probe, probe.Search("Probe"));
            Assert.Null(probe.Search("Missing"));
            Assert.Null(new Probe("Orphan").Search("Level"));
        }

        [Fact]
        public void RenameRekeysTheChildAndGetNamesReadsTheObjects()
        {
            ChannelCollection children = new ChannelCollection();
            Probe first = new Probe("First");
            children.Add(first);
            children.Add("Second", new Probe("Unused"));

            children.Rename(first, "Renamed");
            // An absent name is ignored, and the collection is left as it was.
            children.Rename("Missing", "Other");
            Assert.Null(children.FindObject("First"));
            Assert.Same(first, children.FindObject("Renamed"));
            // A renamed entry moves to the end: First becomes Renamed after Second, and renaming
            // Second then puts Third last.
            Assert.Equal(new[] { "Second", "Renamed" }, children.GetNames());

            children.Rename("Second", "Third");
            Assert.Equal(new[] { "Renamed", "Third" }, children.GetNames());
        }

        [Fact]
        public void ConnectAndDisconnectReachEveryChild()
        {
            Server server = new Server();
            Collection area = new Collection();
            area.Children = new ChannelCollection();
            server.Children.Add("Area", area);
            Probe top = new Probe("Top"), nested = new Probe("Nested");
            server.Children.Add(top);
            area.Children.Add(nested);
            // This Collection never gets Children assigned, and Connect and Disconnect must pass
            // over it without failing.
            Collection empty = new Collection();
            server.Children.Add("Empty", empty);

            server.Connect();
            server.Disconnect();

            // Each probe counts one call of each, so the nested probe is reached once through the
            // area and no child is visited twice.
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { top.Connects, top.Disconnects, nested.Connects, nested.Disconnects });
        }
    }
}
