using System;
using System.Windows.Forms;

namespace ALVEZO.Controls.OptionControls
{
    /// <summary>
    /// User control containing settings for standard questions in QuestionBoard
    /// </summary>
    public partial class ucStandardQuestionAppearance : UserControl
    {
        /// <summary>
        /// Composited painting applies only on Windows major version 6 and later, and only while
        /// FlickerFix is false.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp;
                cp = base.CreateParams;

                // Turn on WS_EX_COMPOSITED
                if (System.Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        public ucStandardQuestionAppearance()
        {
            this.InitializeComponent();
            // The Enabled binding is added before the saved value is loaded, so FlashControls
            // starts enabled or disabled to match the stored AnimateQuestions choice.
            this.FlashControls.DataBindings.Add(new Binding("Enabled", this.chkAnimateQuestions.Button, "Checked"));
            this.chkAnimateQuestions.Button.Checked = Properties.Settings.Default.AnimateQuestions;
            // The handler is subscribed after the initial load, so restoring the saved value does
            // not run it.
            this.chkAnimateQuestions.CheckedChanged += chkAnimateQuestions_CheckedChanged;

        }
        private void WarnRestart(object sender, EventArgs e)
        {
            MessageBox.Show("This will not take place until the next time you launch ALVEZO");
        }
        private void chkAnimateQuestions_CheckedChanged(object sender, EventArgs e)
        {
            // The setting changes on every toggle, before UpdateSettings is called.
            Properties.Settings.Default.AnimateQuestions = this.chkAnimateQuestions.Button.Checked;
        }
        /// <summary>
        /// This forwards to FlashControls. Its event-handler signature lets a host attach it
        /// directly to an event.
        /// </summary>
        public void UpdateDropDownLocations(object sender, EventArgs e)
        {
            this.FlashControls.UpdateDropDownLocations(sender, e);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ((ALVEZO.Forms.frmOptions)this.TopLevelControl).Preview.Demo();
        }
        /// <summary>
        /// Contrast of standard question color scheme, as determined by ucFlashControls
        /// </summary>
        public int BorderContrast { get { return this.FlashControls.Contrast; } }
        /// <summary>
        /// Thickness of standard question border, as determined by ucFlashControls
        /// </summary>
        public float BorderThickness
        {
            get
            {
                return FlashControls.BorderThickness;
            }
        }
        /// <summary>
        /// Opacity of standard question background and border, as determined by ucFlashControls
        /// </summary>
        public float BorderOpacity { get { return this.FlashControls.Opacity; } }
        /// <summary>
        /// Save any relevant settings to Settings.Default.  Called on closing form
        /// </summary>
        public void UpdateSettings()
        {
            // This repeats the write the CheckedChanged handler already made, then lets
            // FlashControls store its own settings.
            Properties.Settings.Default.AnimateQuestions = this.chkAnimateQuestions.Button.Checked;
            this.FlashControls.UpdateSettings();
        }
    }
}
