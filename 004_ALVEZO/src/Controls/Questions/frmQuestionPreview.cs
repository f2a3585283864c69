/*
 * Hosts a question display in a borderless, always-on-top window placed at the top-right of the
 * primary screen, and passes each preview call straight through to it. One shared instance is
 * handed out and rebuilt once disposed. Showing the window starts the demo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls.Questions
{
    public class frmQuestionPreview : Form
    {
        static frmQuestionPreview Me;
        ucQuestions Questions;
        IContainer components = null;

        protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; if (Environment.OSVersion.Version.Major == 6) cp.ExStyle |= 0x02000000; return cp; } }

        public static frmQuestionPreview Instance { get { if (Me == null || Me.IsDisposed) Me = new frmQuestionPreview(); return Me; } }

        public frmQuestionPreview()
        {
            InitializeComponent();
            // One-way binding: the AnimateQuestions setting drives AnimatedQuestion, and changes
            // on the control are never written back.
            Questions.DataBindings.Add(new Binding("AnimatedQuestion", Properties.Settings.Default, "AnimateQuestions", true, DataSourceUpdateMode.Never));
        }

        public void Demo()
        { Questions.Demo(); }

        public void ShowBackground(int Background)
        { Questions.ShowBackground(Background); }

        public void ShowFont(string Font)
        { Questions.ShowFont(Font); }

        public void ShowPresentation(int Presentation)
        { Questions.ShowPresentation(Presentation);  }

        /// <summary>
        /// With a 1920-pixel-wide working area and an 800-pixel form, the form lands at x = 1120, y
        /// = 0.
        /// </summary>
        void SetPos(object sender, EventArgs e)
        { Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width, 0); }

        protected override void OnShown(EventArgs e)
        {
            // The demo starts before the base class raises the Shown event.
            Demo();
            base.OnShown(e);
        }

        public void GetNewSettings(params object[] properties)
        { Questions.GetNewSettings(properties); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmQuestionPreview));
            Questions = new ucQuestions();
            SuspendLayout();
            Questions.AnimatedQuestion = false;
            Questions.BackColor = Color.Transparent;
            Questions.BackgroundImage = (Image)resources.GetObject("Questions.BackgroundImage");
            Questions.BackgroundImageLayout = ImageLayout.Stretch;
            Questions.Dock = DockStyle.Fill;
            Questions.Location = new Point(0, 0);
            Questions.Margin = new Padding(0);
            Questions.Name = "Questions";
            Questions.Size = new Size(800, 600);
            Questions.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(Questions);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmQuestionPreview";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Question Preview";
            TopMost = true;
            Load += new EventHandler(SetPos);
            ResumeLayout(false);
        }
    }
}
