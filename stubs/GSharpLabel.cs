// Stand-in for the outside FormTools.Components.GSharpLabel glow label, which no package registry
// serves: gLabel's stand-in under the member names this project calls.
namespace FormTools.Components
{
    /// <summary>
    /// Glow label under the names the project's code uses: GlowSize, GlowOnMouseOver and PulseRate
    /// are gLabel's Glow, MouseOver and PulseSpeed.
    /// </summary>
    public class GSharpLabel : gLabel.gLabel
    {
        public int GlowSize { get { return Glow; } set { Glow = value; } }
        public bool GlowOnMouseOver { get { return MouseOver; } set { MouseOver = value; } }
        public int PulseRate { get { return PulseSpeed; } set { PulseSpeed = value; } }
    }
}
