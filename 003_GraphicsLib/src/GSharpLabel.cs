namespace FormTools.Components
{
    /// <summary>
    /// Glow label under the names the maker's code uses: GlowSize, GlowOnMouseOver and PulseRate
    /// are gLabel's Glow, MouseOver and PulseSpeed.
    /// </summary>
    public class GSharpLabel : gLabel.gLabel
    {
        public int GlowSize { get { return Glow; } set { Glow = value; } }
        public bool GlowOnMouseOver { get { return MouseOver; } set { MouseOver = value; } }
        public int PulseRate { get { return PulseSpeed; } set { PulseSpeed = value; } }
    }
}
