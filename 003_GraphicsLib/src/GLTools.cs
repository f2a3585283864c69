/*
 * Static helpers used across the library. CP adds one extended-style bit on newer systems, and the
 * other four convert colors and images to and from plain arrays, which is how Settings passes them
 * through protobuf-net.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.IO;

namespace GraphicsLib
{
    internal class GLTools
    {
        /// <summary>
        /// Changes the given CreateParams in place and hands the same object back, and only when
        /// the OS major version is above 5.
        /// </summary>
        public static CreateParams CP(CreateParams CP)
        {
            if (Environment.OSVersion.Version.Major > 5)
            {
                CP.ExStyle |= 0x02000000;                
            }
            return CP;
        }

        /// <summary>
        /// Alpha is dropped, so a color read back through ParseIntsToColor is always opaque.
        /// </summary>
        public static int[] ParseColorToInts(Color clr)
        {
            return new int[] { clr.R, clr.G, clr.B };
        }

        /// <summary>
        /// Needs at least three entries, each from 0 to 255; Color.FromArgb throws on values
        /// outside that range.
        /// </summary>
        public static Color ParseIntsToColor(int[] RGB)
        {
            return Color.FromArgb(RGB[0], RGB[1], RGB[2]);
        }

        public static byte[] ParseImageToBytes(Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // RawFormat keeps the image's own encoding, so the bytes come back in the format
                // the image was loaded from.
                img.Save(ms, img.RawFormat);
                return ms.ToArray();
            }
        }

        public static Image ParseBytesToImage(byte[] bytes)
        {
            // The stream is left open: the image reads from it for as long as it is drawn or
            // saved.
            return Image.FromStream(new MemoryStream(bytes));
        }
    }    
}
