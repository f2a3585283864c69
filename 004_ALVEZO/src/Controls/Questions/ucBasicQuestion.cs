/*
 * Hosts one question screen in a three-row table of 20%, 60% and 20%: a question banner on top, an
 * optional picture in the middle and the answer area below. ShowQuestion rearranges the rows for
 * each question, while the buzz-in, judging, survey and settings calls go straight on to the
 * question and answer child controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVEZO.Classes;
using ALVEZO.Forms;
using Tools;

namespace ALVEZO.Controls.Questions
{
    public partial class ucBasicQuestion : UserControl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting is requested only on OS major version 6 or later, and only
                // while the FlickerFix setting is off.
                if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
                    cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        public ucBasicQuestion()
        {
            InitializeComponent();
        }
        public void ShowQuestion(Question Q)
        {
            
            // The control stays hidden while the text and row layout change, and is shown again
            // only after the answers are filled.
            Hide();
            Question.ShowQuestion(Q.Text);
            
            if (Q.Picture != null)
            {
                tlpMain.SetRowSpan(Answers, 1);
                tlpMain.SetRow(Answers, 2);
                Image.BackgroundImage = Q.Picture;
                Image.Show();
            }
            else
            {
                // Without a picture, the answer area starts at the middle row and spans two rows,
                // taking 80% of the height.
                Image.Hide();
                tlpMain.SetRow(Answers, 1);
                tlpMain.SetRowSpan(Answers, 2);
            }
            BringToFront();
            // Questions of type "Q1A" show no answer list; the answer area is cleared instead.
            if (Q.Type == "Q1A") Answers.Clear();
            else Answers.ShowAnswers(Q.Answers);
            Show();
        }
        public void BuzzIn(string Player)
        {
            Answers.BuzzInPlayer(Player);
        }
        public void Correct()
        {
            Answers.Correct();
        }
        public void Incorrect()
        {
            Answers.Incorrect();
        }
        public void Survey(frmOptions.Survey Mode, float AvgOrMajority, int Total)
        {
            Answers.Survey(Mode, AvgOrMajority, Total);
        }
        public void Demo()
        {
            Question.ShowQuestion("DEMO QUESTION", false);       
            Answers.ShowAnswers(new List<string>() { "Answer", "Answer", "Answer", "Answer", "Answer", "Answer" });
            Image.Hide();
            tlpMain.SetRow(Answers, 1);
            tlpMain.SetRowSpan(Answers, 2);            
        }
        public void GetNewSettings(object[] properties)
        {
            Question.SuspendLayout();
            Answers.SuspendLayout();
            Question.GetNewSettings(properties);
            Answers.GetNewSettings(properties);
            Question.ResumeLayout(true);
            Answers.ResumeLayout(true);
        }

    }
}
