/*
 * Tests the option controls of the ALVEZO forms by finding their children by name and setting
 * values as a user would. The tests then read back what lands in the user settings.
 * Settings.Default is reset around the tests that write it, so values do not leak from one test
 * into another.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALVEZO.Controls.OptionControls;
using ALVEZO.Controls.Pieces;
using ALVEZO.Forms;
using Settings = ALVEZO.Properties.Settings;
using GraphicsLib;
using Xunit;

namespace Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Controls.Find searches all descendants. First throws if no control has the name, which
        /// fails the test at once.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

        /// <summary>
        /// Showing the control on a form sized to it gives the control and its children window
        /// handles before the test drives them.
        /// </summary>
        static Form Host(Control control)
        {
            var form = new Form { ClientSize = control.Size };
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        /// <summary>
        /// The single slider edits whichever colour its radio buttons currently select. Setting the
        /// three track bars one after another sets that colour channel by channel.
        /// </summary>
        static void Slide(Control slider, Color color)
        {
            Find<TrackBar>(slider, "tkbRed").Value = color.R;
            Find<TrackBar>(slider, "tkbGreen").Value = color.G;
            Find<TrackBar>(slider, "tkbBlue").Value = color.B;
        }

        [Fact]
        public void OkStoresFontColoursBorderAndGradientInSettings()
        {
            // Resetting first removes values left by earlier tests or runs, so every asserted
            // value must come from this dialog.
            Settings.Default.Reset();
            var options = new frmOptions();
            options.Show();
            // The DejaVu Serif family must be installed, since the family name stored in the
            // settings is checked by name.
            Find<ucFontControl>(options, "fcFontSettings").Font = new Font("DejaVu Serif", 36, FontStyle.Bold);
            Find<ucLabelColorSlider>(options, "csForeColor").GlowColor = false;
            Find<ucLabelColorSlider>(options, "csForeColor").Color = Color.FromArgb(200, 10, 10);
            Find<ucLabelColorSlider>(options, "csBorderColor").Color = Color.FromArgb(10, 10, 200);
            Find<TrackBar>(options, "tkbBorderSize").Value = 20;
            // Order matters here. Gradient is chosen and the primary colour is slid first, and
            // only then is the secondary radio checked before its colour is slid.
            Find<ucGraphicRadioButton>(options, "rbnGradient").Button.Checked = true;
            Slide(Find<ucColorSlider>(options, "csSlider"), Color.FromArgb(0, 128, 0));
            Find<ucGraphicRadioButton>(options, "rbnSecondaryColor").Button.Checked = true;
            Slide(Find<ucColorSlider>(options, "csSlider"), Color.FromArgb(255, 255, 0));
            // Clicking OK is the step that copies every choice into Settings.Default. Nothing is
            // asserted before it.
            GraphicsLibTests.Click(Find<Control>(options, "btnOkay"));

            Assert.Equal("DejaVu Serif", Settings.Default.TextFont.FontFamily.Name);
            Assert.True(Settings.Default.TextFont.Bold);
            Assert.Equal(Color.FromArgb(200, 10, 10).ToArgb(), Settings.Default.TextForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(10, 10, 200).ToArgb(), Settings.Default.TextBorderColor.ToArgb());
            Assert.Equal(20, Settings.Default.TextBorderSize);
            Assert.Equal(DrawStyle.Gradient, Settings.Default.BackgroundType);
            Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), Settings.Default.BGPrimaryColor.ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), Settings.Default.BGSecondaryColor.ToArgb());
            Settings.Default.Reset();
        }

        [Fact]
        public void CheckedComboBoxJoinsCheckedValuesAndRestoresThem()
        {
            CheckedComboBox Make()
            {
                // Each item carries a name and a value from 1 to 3.
                var box = new CheckedComboBox(null) { DropDownStyle = ComboBoxStyle.DropDownList };
                new[] { "Fog", "Snow", "Stars" }.Select((name, i) => new CCBoxItem(name, (i + 1).ToString())).ToList().ForEach(item => box.Items.Add(item));
                return box;
            }
            var first = Make();
            // The numbers given to SetState are the ones that later appear in Text. States set as
            // 3 and then 1 still come out in ascending order as "1, 3" after Commit.
            first.SetState(3, true);
            first.SetState(1, true);
            first.Commit();
            Assert.Equal("1, 3", first.Text);

            var second = Make();
            // Splitting the saved text on the box's own SplitValue and setting those states on a
            // fresh box must reproduce the same text. This is the save-and-restore path.
            first.Text.Split(new[] { second.SplitValue }, System.StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(value => second.SetState(int.Parse(value), true));
            second.Commit();
            Assert.Equal("1, 3", second.Text);
        }

        [Fact]
        public void SolidEnablesThePrimaryColourOnlyAndGradientBoth()
        {
            // ucBGType takes its GradientAngle from the saved setting when it is built, so 135 is
            // read back as 135f.
            Settings.Default.BGGradientAngle = 135;
            Assert.Equal(135f, new ucBGType().GradientAngle);
            Settings.Default.Reset();
            var settings = new ucGradientSettings();
            Form form = Host(settings);
            var colors = Find<ucBGColors>(settings, "BGColors");
            // The colour choices stay disabled until a drawing style is picked.
            Assert.False(colors.Enabled);

            // A solid style needs only one colour, so just the primary colour button is enabled,
            // and the preview panel switches to Solid.
            Find<ucGraphicRadioButton>(settings, "rbnSolid").Button.Checked = true;
            Assert.True(Find<ucGraphicRadioButton>(settings, "rbnPrimaryColor").Enabled);
            Assert.False(Find<ucGraphicRadioButton>(settings, "rbnSecondaryColor").Enabled);
            Assert.Equal(DrawStyle.Solid, Find<GraphicsPanel>(settings, "pnlResult").DrawStyle);

            Find<ucGraphicRadioButton>(settings, "rbnGradient").Button.Checked = true;
            Assert.True(Find<ucGraphicRadioButton>(settings, "rbnPrimaryColor").Enabled);
            Assert.True(Find<ucGraphicRadioButton>(settings, "rbnSecondaryColor").Enabled);
            Assert.Equal(DrawStyle.Gradient, Find<GraphicsPanel>(settings, "pnlResult").DrawStyle);
            form.Close();
        }

        [Fact]
        public void SoundSliderLevelReachesItsSetting()
        {
            Settings.Default.Reset();
            var sounds = new ucSoundControl();
            Form form = Host(sounds);
            // Moving the track bar writes the level to the setting at once, with no OK step in
            // between.
            Find<TrackBar>(sounds, "tkbBuzzInSoundLevel").Value = 42;
            Assert.Equal(42, Settings.Default.BuzzInSoundLevel);
            form.Close();
            Settings.Default.Reset();
        }
    }
}
