/*
 * Shows up to twelve answer strings in a two-column grid of glow labels layered over a popup, and
 * passes buzz-in, correct, incorrect and survey calls on to that popup. ShowAnswers hides every
 * label, fills them in list order, then brings the grid to the front; Clear hides them and sends
 * the popup back. GetNewSettings applies one nine-item settings array to the grid, its labels and
 * the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALVEZO.Classes;
using ALVEZO.Forms;
using System.Drawing;
using System.Linq;

namespace ALVEZO.Controls.Questions
{
    public partial class ucAnswers : UserControl
    {
        List<gLabel.gLabel> lblAnswers;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // On Windows major version 6 or later, unless FlickerFix is set, adds the
                // composited extended style (0x02000000) so the control and its children paint
                // double-buffered.
                if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix) cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public ucAnswers()
        {
            InitializeComponent();
            tlpAnswers.BackgroundImage = BGImage;
            // The item order must match the indexes GetNewSettings reads, or its casts throw
            // InvalidCastException.
            GetNewSettings(new object[] {
                Properties.Settings.Default.BackgroundType,
                Properties.Settings.Default.BGGradientAngle,
                Properties.Settings.Default.BGPrimaryColor,
                Properties.Settings.Default.BGSecondaryColor,
                Properties.Settings.Default.ShowTextBorder,
                Properties.Settings.Default.TextBorderColor,
                Properties.Settings.Default.TextBorderSize,
                Properties.Settings.Default.TextFont,
                Properties.Settings.Default.TextForeColor,
            });

            // Answers one to six fill the left column from the top, and seven to twelve fill the
            // right column.
            lblAnswers = new List<gLabel.gLabel>() { lblAnswerOne, lblAnswerTwo, lblAnswerThree, lblAnswerFour, 
                lblAnswerFive, lblAnswerSix, lblAnswerSeven, lblAnswerEight, lblAnswerNine, lblAnswerTen, lblAnswerEleven, lblAnswerTwelve };
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this image is already loaded when
        /// it is assigned above.
        /// </summary>
        System.Drawing.Image BGImage = Classes.Tools.GetImageFile("bottomimage.*");

        public void ShowAnswers(List<string> Answers)
        {
            Clear();
            int x = 0;
            // A list of more than twelve answers throws ArgumentOutOfRangeException at
            // lblAnswers[x].
            Answers.ForEach((string answer) =>
            {
                lblAnswers[x].Text = answer;
                // With six or fewer answers each label spans both columns. For example, four
                // answers give four full-width rows.
                if (Answers.Count < 7)
                    tlpAnswers.SetColumnSpan(lblAnswers[x], 2);
                else
                    tlpAnswers.SetColumnSpan(lblAnswers[x], 1);

                x++;
            });
            // Here x equals Answers.Count, so only filled labels are shown. An empty list shows
            // none.
            lblAnswers.GetRange(0, x).ForEach(label => label.Show());
            Classes.Tools.UniformFont(lblAnswers);
            tlpAnswers.BringToFront();
        }

        public void Clear()
        {
            lblAnswers.ForEach(label => label.Hide());
            Popup.SendToBack();
        }

        public void BuzzInPlayer(string PlayerName)
        {
            Popup.BuzzInPlayer(PlayerName);
        }

        public void Correct()
        {
            Popup.Correct();
        }

        public void Incorrect()
        {
            Popup.Incorrect();
        }

        public void Survey(frmOptions.Survey Mode, float AvgOrMajority, int Total)
        {
            Popup.Survey(Mode, AvgOrMajority, Total);
        }

        public void GetNewSettings(object[] properties)
        {
            tlpAnswers.DrawStyle =          (GraphicsLib.DrawStyle)properties[0];
            tlpAnswers.Angle =              (float)properties[1];
            tlpAnswers.PrimaryColor =       (Color)properties[2];
            tlpAnswers.SecondaryColor =     (Color)properties[3];

            // Only labels placed directly in the grid are changed. The popup applies the same
            // array itself below.
            tlpAnswers.Controls.OfType<gLabel.gLabel>().ToList().ForEach(label => 
            {
                label.GlowState =           (bool)properties[4];
                label.GlowColor =           (Color)properties[5];
                label.Glow =                (int)properties[6];
                label.Font =                (Font)properties[7];
                label.ForeColor =           (Color)properties[8];
            });

            Classes.Tools.UniformFont(tlpAnswers.Controls.OfType<gLabel.gLabel>().ToList());

            Popup.SuspendLayout();
            Popup.GetNewSettings(properties);
            Popup.ResumeLayout(true);
        }
    }
}
