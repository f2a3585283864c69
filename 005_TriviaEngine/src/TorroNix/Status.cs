/*
 * Named states, each on its own bit so they can be combined.
 */
using System;

namespace TorroNix
{
    [Flags]
    public enum Status
    {
        INDETERMINATE   =   1,
        DEMO            =   2,
        EXPIRED         =   4,
        REGISTERED      =   8,
        DEREGISTERED    =   16,
    }
}
