/*
 * Holds a panel's drawing style, two colors, gradient angle and background image, and saves them
 * with protobuf-net. Colors and the image are not stored directly. Private proxy properties turn
 * them into int arrays and bytes through GLTools on save, and turn them back on load.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ProtoBuf;

namespace GraphicsLib
{
    /// <summary>
    /// Appearance settings saved with protobuf-net. The member numbers 1 to 6 are the stored keys,
    /// so renumbering one stops earlier saved data from loading into that property.
    /// </summary>
    [ProtoContract()]
    public class Settings
    {
        public Settings() { }

        /// <summary>
        /// The image is loaded only if the path exists; otherwise the image and file name stay
        /// null. Only the file name, without its folder, is kept.
        /// </summary>
        public Settings(DrawStyle DS, Color PC, Color SC, float GA, string IMG)
        {
            DrawStyle = DS;
            PrimaryColor = PC;
            SecondaryColor = SC;
            GradientAngle = GA;
            if (File.Exists(IMG))
            {
                BackgroundImage = Image.FromFile(IMG);
                BackgroundFileName = Path.GetFileName(IMG);
            }            
        }

        /// <summary>
        /// Takes an image that is already loaded, so the file name is stored as given and never
        /// checked against the disk.
        /// </summary>
        public Settings(DrawStyle DS, Color PC, Color SC, float GA, Image IMG, string FN)
        {
            DrawStyle = DS;
            PrimaryColor = PC;
            SecondaryColor = SC;
            GradientAngle = GA;
            BackgroundImage = IMG;
            BackgroundFileName = FN;
        }

        [ProtoMember(1)]
        public DrawStyle DrawStyle { get; set; }

        /// <summary>
        /// Not serialized itself; it is stored through ProtoPrimaryColor as three ints, so alpha is
        /// lost when it is saved and loaded again.
        /// </summary>
        public Color PrimaryColor { get; set; }

        /// <summary>
        /// OverwriteList makes the loader hand the setter a fresh array instead of adding to the
        /// one the getter builds, so the setter always sees the stored three values.
        /// </summary>
        [ProtoMember(2, OverwriteList = true)]
        int[] ProtoPrimaryColor
        {
            get { return GLTools.ParseColorToInts(PrimaryColor); }
            set { PrimaryColor = GLTools.ParseIntsToColor(value); }
        }

        public Color SecondaryColor { get; set; }

        [ProtoMember(3, OverwriteList = true)]
        int[] ProtoSecondaryColor
        {
            get { return GLTools.ParseColorToInts(SecondaryColor); }
            set { SecondaryColor = GLTools.ParseIntsToColor(value); }
        }

        [ProtoMember(4)]
        public float GradientAngle { get; set; }

        public Image BackgroundImage { get; set; }

        /// <summary>
        /// No image is stored as no bytes, which reads back as no image.
        /// </summary>
        [ProtoMember(6)]
        byte[] ProtoBGImage
        {
            get
            {
                if (BackgroundImage != null)
                {
                    // Encodes the image again on every read of this property, so each save builds
                    // a new byte array.
                    return GLTools.ParseImageToBytes(BackgroundImage);
                }
                else
                {
                    return new byte[0];
                }
            }
            set { BackgroundImage = value.Length > 0 ? GLTools.ParseBytesToImage(value) : null; }
        }

        [ProtoMember(5)]
        public string BackgroundFileName { get; set; }
    }
}
