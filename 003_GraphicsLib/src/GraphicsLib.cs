/*
 * Declares the painting styles the graphics panels switch on, and a delegate for digit change
 * events.
 */
using GraphicsLib.Properties;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ProtoBuf;
using System.Xml.Serialization;

namespace GraphicsLib
{
    public enum DrawStyle
    {
        Solid = 1,
        Gradient = 2,
        /// <summary>
        /// Only Picture lets the base class paint the background, such as BackgroundImage.
        /// </summary>
        Picture = 4
    }

    public delegate void NUDEventHandler(GraphicDigit sender, NUDChangedEventArgs e);
}
