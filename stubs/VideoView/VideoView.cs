// Stand-in for LibVLCSharp.WPF's VideoView (the WPF control that shows a LibVLC player's video),
// which no registry serves for net48: a ContentControl that holds the player it is given. It
// renders no video.
using System.Windows.Controls;

using LibVLCSharp.Shared;

namespace LibVLCSharp.WPF
{
    public class VideoView : ContentControl
    {
        public MediaPlayer MediaPlayer { get; set; }
    }
}
