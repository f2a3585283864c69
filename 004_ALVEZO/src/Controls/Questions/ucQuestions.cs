/*
 * Presents the current quiz question in an animated view, a plain view or a chart. All three fill
 * the control, so the one last brought to front is what shows. The private Animated flag records
 * which question view holds the question: ShowQuestion and the AnimatedQuestion setter set it, and
 * BuzzIn, Correct, Incorrect and Survey read it to send each game event to that view. Question
 * data comes from the shared Brain instance.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ALVEZO.Classes;
using ALVEZO.Forms;
using ALVEZO.Properties;

namespace ALVEZO.Controls.Questions
{
    public class ucQuestions : UserControl
    {
        /// <summary>
        /// On Windows with a major version of 6 or above, the 0x02000000 extended style bit is
        /// added unless the saved FlickerFix setting is on; with FlickerFix on, the base style is
        /// left unchanged.
        /// </summary>
        protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; if (System.Environment.OSVersion.Version.Major >= 6 && !Settings.Default.FlickerFix) { cp.ExStyle |= 0x02000000; } return cp; } }
        
        /// <summary>
        /// Starts false, so events go to the plain view until a question or the AnimatedQuestion
        /// setter says otherwise.
        /// </summary>
        private bool Animated = false;

        public ucQuestions()
        {
            InitializeComponent();

            this.BackgroundImage = Classes.Tools.GetImageFile("backimage.*");
            // Assigning through the property runs its setter, which fronts the view matching the
            // saved setting.
            AnimatedQuestion = Settings.Default.AnimateQuestions;
        }

        /// <summary>
        /// The getter always reads the saved setting. The setter only switches which view is in
        /// front, and which one BuzzIn, Correct, Incorrect and Survey reach, and does not store the
        /// value.
        /// </summary>
        public bool AnimatedQuestion { get => Settings.Default.AnimateQuestions; set
            {
                // As in ShowQuestion, a current question with a picture stays in the plain view.
                Animated = value && !(Brain.Initialized && Brain.Instance.CurrentQuestion?.Picture != null);
                if (Animated)
                {
                    FlashQuestion.BringToFront();
                    if (Brain.Initialized)
                    {
                        // CurrentQuestionNum counts from 1, so a value of 3 shows Questions[2] and
                        // 0 shows nothing; the count check keeps an empty list from being indexed.
                        if (Brain.Instance.Questions.Count > 0 && Brain.Instance.CurrentQuestionNum > 0)
                            FlashQuestion.ShowQuestion(Brain.Instance.Questions[Brain.Instance.CurrentQuestionNum - 1]);
                    }
                }
                else
                {
                    BasicQuestion.BringToFront();
                    if (Brain.Initialized)
                    {
                        if (Brain.Instance.Questions.Count > 0 && Brain.Instance.CurrentQuestionNum > 0)
                            BasicQuestion.ShowQuestion(Brain.Instance.Questions[Brain.Instance.CurrentQuestionNum - 1]);
                        BasicQuestion.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Fronts the view chosen by the saved setting, not by the Animated flag.
        /// </summary>
        public void Demo()
        {
            FlashQuestion.UpdateStrings(true);
            BasicQuestion.Demo();
            if (Settings.Default.AnimateQuestions)
            {
                FlashQuestion.BringToFront();
            } 
            else
            {
                BasicQuestion.BringToFront();
            }
        }

        /// <summary>
        /// Like ShowFont and ShowPresentation, this always previews on the animated view and passes
        /// the value as text.
        /// </summary>
        public void ShowBackground(int Background)
        {
            FlashQuestion.BringToFront();
            FlashQuestion.DemoBackground(Background.ToString());
        }

        public void ShowFont(string Font)
        {
            FlashQuestion.BringToFront();
            FlashQuestion.DemoFont(Font);
        }

        public void ShowPresentation(int Presentation)
        {
            FlashQuestion.BringToFront();
            FlashQuestion.DemoPresentation(Presentation.ToString());
        }

        public void ShowQuestion(Question Q)
        {
            // A question with a picture uses the plain view even with animation on; the flag set
            // here decides where later buzz-ins and results go.
            if (Q.Picture != null || !Settings.Default.AnimateQuestions)
            {
                BasicQuestion.ShowQuestion(Q);
                Animated = false;
            }
            else
            {
                FlashQuestion.ShowQuestion(Q);
                Animated = true;
            }
        }

        public void ShowChart(Series Data)
        {
            Chart.Series.Clear();
            Chart.Series.Add(Data);
            // Each call builds a new Font for the title, so the old title fonts are disposed
            // before their titles are dropped.
            foreach (Title title in Chart.Titles) title.Font.Dispose();
            Chart.Titles.Clear();
            // The title reads Brain's current question, so one must be set first; it uses the
            // options form's font family and style at 36 points.
            Chart.Titles.Add(new Title() { Alignment = ContentAlignment.MiddleCenter, Docking = Docking.Top, Font = new Font(frmOptions.Instance.Font.FontFamily, 36, frmOptions.Instance.Font.Style), ForeColor = Settings.Default.TextForeColor, Text = Brain.Instance.CurrentQuestion.Text });
            Chart.Update();
            Chart.BringToFront();
        }

        public void BuzzIn(string Player)
        {
            if (Animated)
                FlashQuestion.BuzzIn(Player);
            else
                BasicQuestion.BuzzIn(Player);
        }

        public void Correct()
        {
            if (Animated)
                FlashQuestion.Correct();
            else
                BasicQuestion.Correct();
        }

        public void Incorrect()
        {
            if (Animated)
                FlashQuestion.Incorrect();
            else
                BasicQuestion.Incorrect();
        }

        public void Survey(frmOptions.Survey Mode, float AvgOrMajority, int Total)
        {
            if (Animated)
                FlashQuestion.Survey(Mode, AvgOrMajority, Total);
            else
                BasicQuestion.Survey(Mode, AvgOrMajority, Total);
        }

        public void GetNewSettings(object[] properties)
        {
            BasicQuestion.GetNewSettings(properties);
            FlashQuestion.GetNewSettings(properties);
        }

        #region Designer
        private IContainer components = null;

        private ucBasicQuestion BasicQuestion;
        private ucFlashQuestion FlashQuestion;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The children are added in the order animated, plain, chart, so the animated view starts
        /// on top until another is fronted.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.FlashQuestion = new ALVEZO.Controls.Questions.ucFlashQuestion();
            this.BasicQuestion = new ALVEZO.Controls.Questions.ucBasicQuestion();
            this.Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.Chart)).BeginInit();
            this.SuspendLayout();
            // 
            // FlashQuestion
            // 
            this.FlashQuestion.BackColor = System.Drawing.Color.Transparent;
            this.FlashQuestion.BorderColor = System.Drawing.Color.Black;
            this.FlashQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlashQuestion.FontStyle = new System.Drawing.Font("Microsoft Sans Serif", 36F);
            this.FlashQuestion.Location = new System.Drawing.Point(0, 0);
            this.FlashQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.FlashQuestion.Name = "FlashQuestion";
            this.FlashQuestion.ShowBorder = true;
            this.FlashQuestion.Size = new System.Drawing.Size(150, 150);
            this.FlashQuestion.TabIndex = 1;
            // 
            // BasicQuestion
            // 
            this.BasicQuestion.BackColor = System.Drawing.Color.Transparent;
            this.BasicQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BasicQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BasicQuestion.Location = new System.Drawing.Point(0, 0);
            this.BasicQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.BasicQuestion.Name = "BasicQuestion";
            this.BasicQuestion.Size = new System.Drawing.Size(150, 150);
            this.BasicQuestion.TabIndex = 0;
            // 
            // Chart
            // 
            this.Chart.BackColor = System.Drawing.Color.Transparent;
            chartArea.AxisX.Interval = 1D;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.LabelAutoFitMaxFontSize = 48;
            chartArea.AxisX.LabelAutoFitMinFontSize = 24;
            chartArea.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.StaggeredLabels | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea.AxisX.LabelStyle.Angle = 45;
            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.TitleForeColor = System.Drawing.Color.Goldenrod;
            chartArea.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea.AxisY.MajorGrid.Enabled = false;
            chartArea.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea.BackColor = System.Drawing.Color.Transparent;
            chartArea.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea.Name = "ChartArea1";
            this.Chart.ChartAreas.Add(chartArea);
            this.Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart.Location = new System.Drawing.Point(0, 0);
            this.Chart.Margin = new System.Windows.Forms.Padding(0);
            this.Chart.Name = "Chart";
            this.Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Fire;
            this.Chart.Size = new System.Drawing.Size(150, 150);
            this.Chart.TabIndex = 8;
            // 
            // ucQuestions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.FlashQuestion);
            this.Controls.Add(this.BasicQuestion);
            this.Controls.Add(this.Chart);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucQuestions";
            ((System.ComponentModel.ISupportInitialize)(this.Chart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
