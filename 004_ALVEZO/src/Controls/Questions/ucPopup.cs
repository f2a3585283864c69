/*
 * Shows buzz-in, correct-answer and survey messages in one overlay. Its three labels all fill the
 * same area, so only the label last brought to front is visible. BuzzInPlayer raises the player
 * prompt and the overlay itself. Correct then swaps in the correct label, and Incorrect sends the
 * whole overlay behind its siblings. Each of these plays its sound at the volume taken from
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVEZO.Classes;
using ALVEZO.Forms;

namespace ALVEZO.Controls.Questions
{
    public partial class ucPopup : UserControl
    {
        private string PlayerName
        {
            set                 
            {                
                // Write-only: the name goes before a prompt on a second line, and the font is
                // refitted to the new text.
                lblPlayerName.Text = string.Format("{0}: \nYour Answer, Please?", value);
                Classes.Tools.SetFontSize(lblPlayerName);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
                    cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        public ucPopup()
        {
            InitializeComponent();
            // Saved text styling goes only to the survey and player labels; lblCorrect keeps its
            // designer look here and in GetNewSettings.
            lblSurvey.GlowState = Properties.Settings.Default.ShowTextBorder;
            lblSurvey.Glow = Properties.Settings.Default.TextBorderSize;
            lblSurvey.GlowColor = Properties.Settings.Default.TextBorderColor;
            lblSurvey.Font = Properties.Settings.Default.TextFont;
            lblSurvey.ForeColor = Properties.Settings.Default.TextForeColor;
            Classes.Tools.SetFontSize(lblSurvey);
            lblPlayerName.GlowState = Properties.Settings.Default.ShowTextBorder;
            lblPlayerName.Glow = Properties.Settings.Default.TextBorderSize;
            lblPlayerName.GlowColor = Properties.Settings.Default.TextBorderColor;
            lblPlayerName.Font = Properties.Settings.Default.TextFont;
            lblPlayerName.ForeColor = Properties.Settings.Default.TextForeColor;
            Classes.Tools.SetFontSize(lblPlayerName);
        }
        public void BuzzInPlayer(string Name)
        {
            PlayerName = Name;
            lblPlayerName.BringToFront();
            BringToFront();
            Program.PlayBuzzInSound(Properties.Settings.Default.BuzzInSoundLevel);
        }
        public void Correct()
        {
            // Only the label order inside the overlay changes, so the message is visible only if
            // the overlay is already in front, as it is after BuzzInPlayer.
            Classes.Tools.SetFontSize(lblCorrect);
            lblCorrect.BringToFront();
            Program.PlayCorrectSound(Properties.Settings.Default.CorrectSoundLevel);
        }
        public void Incorrect()
        {
            SendToBack();
            Program.PlayIncorrectSound(Properties.Settings.Default.IncorrectSoundLevel);
        }
        public void Survey(frmOptions.Survey Mode, float AvgOrMajority, int Total)
        {
            // Average mode shows two decimals, so 3.456 becomes "3.46"; otherwise the value is cut
            // to an integer, so 2.9 becomes "2".
            lblSurvey.Text = string.Format("Survey:\n {0}: {1}\n Responses : {2}\n Thanks for your feedback!",
                Mode == frmOptions.Survey.Average ? "Average" : "Most said", Mode == frmOptions.Survey.Average ? AvgOrMajority.ToString("0.00") : ((int)AvgOrMajority).ToString(), Total.ToString());
            Classes.Tools.SetFontSize(lblSurvey);
            lblSurvey.BringToFront();
            BringToFront();
        }
        public void GetNewSettings(object[] properties)
        {
            // Slots 4 to 8 of the shared settings array hold glow on/off, glow color, glow size,
            // font and text color, and are unboxed to those types. A value of another type in any
            // slot throws InvalidCastException.
            lblSurvey.GlowState = lblPlayerName.GlowState = (bool)properties[4];
            lblSurvey.GlowColor = lblPlayerName.GlowColor = (Color)properties[5];
            lblSurvey.Glow = lblPlayerName.Glow = (int)properties[6];
            lblSurvey.Font = lblPlayerName.Font = (Font)properties[7];
            lblSurvey.ForeColor = lblPlayerName.ForeColor = (Color)properties[8];
            Classes.Tools.SetFontSize(lblSurvey);
            Classes.Tools.SetFontSize(lblPlayerName); 
        }
    }
}
