/*
 * Draws the question banner: a "Question X Of Y" counter over the question text, on a background
 * panel styled from saved settings. ShowQuestion wraps the text through PrepareQuestion into at
 * most three lines, reads the counter from the shared Brain instance and may play the question
 * sound. GetNewSettings restyles the panel and the question label from an object array whose slots
 * 0 to 8 come in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALVEZO.Forms;

namespace ALVEZO.Controls.Questions
{
    public partial class ucQuestion : UserControl
    {
        private delegate void delVoidString(string text);

        private string Question
        {
            set
            {
                lblQuestion.Text = PrepareQuestion(value);
                Classes.Tools.SetFontSize(lblQuestion);

            }
        }
        public int TotalQuestions
        {
            private get
            {
                // Yields 0 when no question list is loaded.
                return Classes.Brain.Instance.Questions == null ? 0 : Classes.Brain.Instance.Questions.Count;
            }
            set
            {
                // The setter always writes 0 as the current number, so 12 gives "Question 0 Of
                // 12".
                lblQuestionXOfY.Text = string.Format("Question {0} Of {1}",0, value);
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

        public ucQuestion()
        {
            InitializeComponent();
            lblQuestionXOfY.Text = "Question 0 Of 0";
            pnlBackground.BackgroundImage = Classes.Tools.GetImageFile("topimage.*");
            Classes.Tools.SetFontSize(lblQuestionXOfY);
            lblQuestion.GlowState = Properties.Settings.Default.ShowTextBorder;
            lblQuestion.Glow = Properties.Settings.Default.TextBorderSize;
            lblQuestion.GlowColor = Properties.Settings.Default.TextBorderColor;
            lblQuestion.Font = Properties.Settings.Default.TextFont;
            lblQuestion.ForeColor = Properties.Settings.Default.TextForeColor;
            pnlBackground.DrawStyle = Properties.Settings.Default.BackgroundType;
            pnlBackground.Angle = Properties.Settings.Default.BGGradientAngle;
            pnlBackground.PrimaryColor = Properties.Settings.Default.BGPrimaryColor;
            pnlBackground.SecondaryColor = Properties.Settings.Default.BGSecondaryColor;
        }

        /// <summary>
        /// Text under 64 characters comes back unchanged. Below 128 characters the target width is
        /// half the length, so 100 gives 50. From 128 on it is a third of the length, capped at 64,
        /// so 150 gives 50 and 300 gives 64.
        /// </summary>
        private string PrepareQuestion(string Question)
        {
            int MaxChar = 64;
            //no need to shove everything in on a single line.
            if (Question.Length < 64) return Question;
            else
            {
                if (Question.Length < 128) MaxChar = Question.Length/2;
                else MaxChar = (Question.Length / 3 > 64 ? 64 : Question.Length/3);
            }
            List<string> Parts = new List<string>();
            string Part = "";
            string[] tmp = Question.Split(' ');
            //go through line by line find the good spot to draw a new line.
            foreach (string s in tmp)
            {
                // The width test runs before the word is appended, so a line is closed only once
                // it already exceeds the target, and it can overrun the target by up to one word.
                if (Part.Length > MaxChar)
                {
                    if (Parts.Count < 2)
                    {
                        Parts.Add(Part.TrimEnd(' '));
                        Part = s + " ";
                    }
                    else
                    {
                        // After two full lines, a third overflow ends the text with "..." and
                        // drops the remaining words, so the result has at most three lines.
                        Part += "...";
                        Parts.Add(Part);
                        break;
                    }
                }
                else Part = Part + s + " ";
            }
            //make sure we did not miss the last bit.
            if (!Parts.Contains(Part)) Parts.Add(Part.TrimEnd(' '));
            string _q = "";
            //Stick our new line together ready for label display.
            foreach (string s in Parts) _q = _q + s + "\n";
            // Every line here, the last one included, ends in a newline, whereas short text
            // returned early has none.
            return _q;
        }

        public void ShowQuestion(string Question, bool PlaySound = true)
        {
            this.Question = Question;
            // Brain's question list must be loaded here, because Count is read without the null
            // check that TotalQuestions makes.
            lblQuestionXOfY.Text = string.Format("Question {0} Of {1}",
                Classes.Brain.Instance.CurrentQuestionNum, Classes.Brain.Instance.Questions.Count);
            if (PlaySound) Program.PlayQuestionSound(Properties.Settings.Default.QuestionSoundLevel);
        }
        public void Survey(frmOptions.Survey mode, float Result, int Answers)
        {
            Question = mode == frmOptions.Survey.Average ? "Survey:\nAverage: " + Result.ToString("0.00") + "\nResponses : " + Answers.ToString() + "\nThanks for your feedback!"
                : "Survey : \n" + ((int)Result).ToString() + ". \nResponses : " + Answers.ToString() + "\nThanks for your feedback!";
           
        }
        public void GetNewSettings(object[] properties)
        {
            // Slots 0 to 3 set the background style, the gradient angle and the two colors. Slots
            // 4 to 8 match ucPopup's label slots, and lblQuestionXOfY is left unchanged.
            pnlBackground.DrawStyle = (GraphicsLib.DrawStyle)properties[0];
            pnlBackground.Angle = (float)properties[1];
            pnlBackground.PrimaryColor = (System.Drawing.Color)properties[2];
            pnlBackground.SecondaryColor = (System.Drawing.Color)properties[3];
            lblQuestion.GlowState = (bool)properties[4];
            lblQuestion.GlowColor = (System.Drawing.Color)properties[5];
            lblQuestion.Glow = (int)properties[6];
            lblQuestion.Font = (System.Drawing.Font)properties[7];
            lblQuestion.ForeColor = (System.Drawing.Color)properties[8];
            Classes.Tools.SetFontSize(lblQuestion);
        }
    }

}
