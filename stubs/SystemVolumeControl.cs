// Stand-in for the SoundControls.SystemVolumeControl class, which sets the machine's master
// volume, a device this project cannot reach here: it keeps the level (0 to 100) it is given.
namespace SoundControls
{
    public static class SystemVolumeControl
    {
        private static int _volume = 100;

        public static int Volume
        {
            get { return _volume; }
            set { _volume = System.Math.Max(0, System.Math.Min(100, value)); }
        }
    }
}
