/*
 * Event data for a step request: Incremented is true for up, false for down.
 */
using System;

namespace GraphicsLib
{
    public class NUDChangedEventArgs : EventArgs
    {
        public bool Incremented { get; private set; }

        public NUDChangedEventArgs(bool Incremented)
        {
            this.Incremented = Incremented;
        }
    }
}
