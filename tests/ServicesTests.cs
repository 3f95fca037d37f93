/*
 * Checks that the shared fast updater keeps raising Update at its 0.02 second rate even when an
 * earlier handler throws; 500 ms should give at least five ticks.
 */
using System.Threading;
using Xunit;

namespace CyveDex.Tests
{
    public class ServicesTests
    {
        [Fact]
        public void FastUpdaterRaisesUpdateRepeatedly()
        {
            int ticks = 0;
            Updater.UpdateEventHandler failing = () => { throw new System.InvalidOperationException(); };
            Updater.UpdateEventHandler handler = () => Interlocked.Increment(ref ticks);
            Services.FastUpdater.Update += failing;
            Services.FastUpdater.Update += handler;
            Thread.Sleep(500);
            // Handlers are removed because FastUpdater is shared with other tests.
            Services.FastUpdater.Update -= handler;
            Services.FastUpdater.Update -= failing;

            Assert.True(ticks >= 5, "ticks: " + ticks);
            Assert.Equal(0.02, Services.FastUpdater.UpdateRate);
        }
    }
}
