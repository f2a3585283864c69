/*
 * Flag values for buttons and states, LED states, and the delegate types for events and wireless
 * commands.
 */
using System;

namespace Transceiver
{
    [Flags]
    public enum Button
    {
        /// <summary>
        /// NONE is bit 0 rather than zero, so a value of 0 matches no named member.
        /// </summary>
        NONE    = 1 << 0,
        POWERED = 1 << 1,
        A       = 1 << 2,
        B       = 1 << 3,
        C       = 1 << 4,
        D       = 1 << 5,
        /// <summary>
        /// ALL is 4|8|16|32 = 60. It leaves out NONE, POWERED and BUZZ.
        /// </summary>
        ALL     = A | B | C | D,
        BUZZ    = 1 << 6
    }
    /// <summary>
    /// This is stored as a byte, so its values run from 0 (OFF) to 3 (FLASH).
    /// </summary>
    public enum LEDState : byte
    {
        OFF,
        ON,
        ONSHORT,
        FLASH
    }

    public delegate void EventHandler();
    public delegate void LockedEventHandler(int e);
    public delegate void RemoteEventHandler(RemoteEventArgs e);
    public delegate void MessageEventHandler(MessageEventArgs e);
    public delegate void WirelessCommand(params string[] commandParameters);
}
