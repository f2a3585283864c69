/*
 * Tests the CountDown timer by starting it with Toggle and polling its text and Running flag
 * against a stopwatch. Each tick is expected about one second apart.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    public class CountDownTests
    {
        [Fact]
        public void CountsDownToZeroThenStopsAndRaisesEndOnce()
        {
            // "0:03" is three seconds. A first tick at or after 900 ms and the stop at or after
            // 2900 ms show three one-second ticks rather than a faster count.
            var countDown = new CountDown.CountDown("0:03");
            int ends = 0;
            countDown.CountdownEnd += (s, e) => ends++;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            countDown.Toggle();
            Assert.True(countDown.Running);
            Wait.Until(() => countDown.ToString() == "0:02", "the first tick", 10);
            Assert.True(clock.ElapsedMilliseconds >= 900);
            Wait.Until(() => !countDown.Running, "the countdown stops", 15);
            Assert.True(clock.ElapsedMilliseconds >= 2900);
            // Waiting another 1.5 s after the stop leaves room for a stray further tick, or a
            // second CountdownEnd, to show up before the asserts.
            Thread.Sleep(1500);
            Assert.Equal("0:00", countDown.ToString());
            Assert.Equal(1, ends);
        }

        [Fact]
        public void ToStringPadsSeconds() => Assert.Equal("1:05", new CountDown.CountDown(1, 5).ToString());

        [Fact]
        public void TogglePausesTheTicks()
        {
            var countDown = new CountDown.CountDown(0, 10);
            countDown.Toggle();
            Wait.Until(() => countDown.ToString() == "0:09", "the first tick", 10);
            countDown.Toggle();
            string paused = countDown.ToString();
            Thread.Sleep(1500);
            Assert.False(countDown.Running);
            Assert.Equal(paused, countDown.ToString());
        }

        [Fact]
        public void WithoutAutoToggleNoEndEventIsRaised()
        {
            // With autoToggle off, one second has run out after 1.5 s, yet no CountdownEnd may be
            // raised, even after the second Toggle.
            var countDown = new CountDown.CountDown(0, 1) { autoToggle = false };
            int ends = 0;
            countDown.CountdownEnd += (s, e) => ends++;
            countDown.Toggle();
            Thread.Sleep(1500);
            countDown.Toggle();
            Assert.Equal(0, ends);
        }
    }
}
