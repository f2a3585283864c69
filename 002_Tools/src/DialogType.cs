using System;
using System.Windows;

namespace Tools
{
    /// <summary>
    /// Type of dialog you want to open.
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// Values other than MESSAGE are distinct powers of two, so they can be combined and tested
        /// as bits.
        /// </summary>
        MESSAGE         = 0
      , CONFIRMATION    = 1 << 0
      , WARNING         = 1 << 1
      , ERROR           = 1 << 2
      , EXCEPTION       = 1 << 3
    }
}
