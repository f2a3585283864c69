/*
 * Tests the GraphicsLib controls without showing them. Protected handlers are invoked through
 * reflection, controls are rendered off screen with DrawToBitmap, and colours are compared with a
 * tolerance. Click and AssertNear are internal so that the options tests can reuse them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GraphicsLib;
using ProtoBuf;
using Xunit;

namespace Tests
{
    public class GraphicsLibTests
    {
        /// <summary>
        /// OnClick is protected, so reflection raises the Click event on a control that has no
        /// window and no mouse input.
        /// </summary>
        internal static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// This sums the absolute red, green and blue differences and ignores alpha. For example,
        /// (255,0,0) against (240,10,5) gives 15 + 10 + 5 = 30, which is within the default 40, so
        /// gradient banding and edge smoothing still pass.
        /// </summary>
        internal static void AssertNear(Color expected, Color actual, int tolerance = 40) =>
            Assert.True(Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B) <= tolerance, $"{expected} != {actual}");

        static Bitmap Paint(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        [Fact]
        public void PanelsPaintTheirSolidColourAndGradientEnds()
        {
            // Using dynamic lets the same DrawStyle, colour and Angle properties be set on three
            // unrelated control types. Removing the form border makes the form's full size equal
            // the 200x100 client area, so the sampled pixels fall inside the painted surface.
            foreach (dynamic control in new Control[] { new GraphicsPanel(), new GraphicsTable(), new GraphicsForm { FormBorderStyle = FormBorderStyle.None } })
            {
                ((Control)control).ClientSize = new Size(200, 100);
                control.DrawStyle = DrawStyle.Solid;
                control.PrimaryColor = Color.Red;
                AssertNear(Color.Red, Paint(control).GetPixel(100, 50));

                control.DrawStyle = DrawStyle.Gradient;
                control.SecondaryColor = Color.Blue;
                // With the angle at 0 the gradient should run left to right, so a pixel two
                // columns in from each side must match the primary and secondary colours.
                control.Angle = 0f;
                Bitmap gradient = Paint(control);
                AssertNear(Color.Red, gradient.GetPixel(2, 50));
                AssertNear(Color.Blue, gradient.GetPixel(197, 50));
            }
        }

        [Fact]
        public void SettingsRoundTripThroughProtobuf()
        {
            var picture = new MemoryStream();
            // A real 3x2 PNG becomes the background. This lets the round trip check both the image
            // size and, by saving the restored image at the end, that the result is still a usable
            // image.
            new Bitmap(3, 2).Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            var panel = new GraphicsPanel { DrawStyle = DrawStyle.Gradient, PrimaryColor = Color.FromArgb(10, 20, 30), SecondaryColor = Color.FromArgb(200, 100, 50), Angle = 30f, Tag = "back.png",
                BackgroundImage = Image.FromStream(picture) };
            var stream = new MemoryStream();
            // Only the Settings object goes through protobuf. Assigning it to a fresh panel must
            // restore the style, both colours, the angle, the Tag and the picture.
            Serializer.Serialize(stream, panel.Settings);
            stream.Position = 0;
            var restored = new GraphicsPanel { Settings = Serializer.Deserialize<Settings>(stream) };
            Assert.Equal(DrawStyle.Gradient, restored.DrawStyle);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), restored.PrimaryColor.ToArgb());
            Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), restored.SecondaryColor.ToArgb());
            Assert.Equal(30f, restored.Angle);
            Assert.Equal("back.png", restored.Tag);
            Assert.Equal(new Size(3, 2), restored.BackgroundImage.Size);
            restored.BackgroundImage.Save(new MemoryStream(), System.Drawing.Imaging.ImageFormat.Png);
        }

        [Fact]
        public void NumberEntryKeepsSignClampsAndCarries()
        {
            // The control keeps a negative value and its sign. A value past five digits is
            // clamped, so 123456 becomes 99999.
            var nud = new GraphicNUD { Value = -42 };
            Assert.Equal(-42, nud.Value);
            Assert.True(nud.IsNegative);
            nud.Value = 123456;
            Assert.Equal(99999, nud.Value);

            // Incrementing the ones digit at 9 must carry into the tens, so 9 becomes 10.
            nud.Value = 9;
            var ones = (GraphicDigit)nud.Controls.Find("graphicDigit1", true).Single();
            Click(ones.Controls.Find("btnIncrement", true).Single());
            Assert.Equal(10, nud.Value);
        }

        [Fact]
        public void CheckBoxRaisesOneEventPerClick()
        {
            var box = new GraphicCheckBox();
            int changes = 0, notices = 0;
            box.CheckedChanged += (s, e) => changes++;
            box.PropertyChanged += (s, e) => notices++;
            // Clicking the title label and clicking the box itself both toggle the check. Each
            // click raises exactly one CheckedChanged and one PropertyChanged, not one per inner
            // control.
            Click(box.lblTitle);
            Assert.True(box.Checked);
            Assert.Equal(1, changes);
            Assert.Equal(1, notices);
            Click(box);
            Assert.False(box.Checked);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void CheckingARadioButtonUnchecksItsSibling()
        {
            // The two buttons share a parent panel, and checking the second one must clear the
            // first.
            var panel = new Panel();
            var first = new GraphicRadioButton();
            var second = new GraphicRadioButton();
            panel.Controls.Add(first);
            panel.Controls.Add(second);
            first.Checked = true;
            second.Checked = true;
            Assert.False(first.Checked);
            Assert.True(second.Checked);
        }

        [Fact]
        public void AutoLabelTextFitsItsBox()
        {
            // A 60-point font cannot fit a 120x40 box. The label must pick a size whose text
            // measures under 100 by 40, and it must be the largest such size, because one point
            // more no longer fits.
            var label = new AutoLabel { Size = new Size(120, 40), Font = new Font(FontFamily.GenericSansSerif, 60f) };
            label.Text = "Hello";
            Size size = TextRenderer.MeasureText(label.Text, label.Font);
            Assert.True(size.Width < 100 && size.Height < 40, size.ToString());
            Size next = TextRenderer.MeasureText(label.Text, new Font(label.Font.FontFamily, label.Font.Size + 1));
            Assert.False(next.Width < 100 && next.Height < 40);
        }
    }
}
