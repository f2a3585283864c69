/*
 * Gives each thread its own lazily created Random, seeded from the tick count times 31 plus the
 * managed thread id.
 */
using System;
using System.Linq;
using System.Threading;

namespace TriviaEngine
{
    public static class ThreadSafeRandom
    {
        [ThreadStatic] private static Random Local;

        public static Random ThisThreadsRandom => Local ?? (Local = new Random(Environment.TickCount * 31 + Thread.CurrentThread.ManagedThreadId));

        /// <summary>
        /// Returns count values, each in [min, max).
        /// </summary>
        public static int[] Series(int min, int max, int count)
            => Enumerable.Range(0, count).Select(i => ThisThreadsRandom.Next(min, max)).ToArray();
    }
}
