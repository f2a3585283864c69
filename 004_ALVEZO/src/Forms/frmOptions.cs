/*
 * Options dialog that loads saved settings into its controls when built, tracks the survey-mode
 * choice from two radio buttons, and on OK writes everything back to Settings.Default, saves it,
 * and passes the gradient, font and question-border values to Players.Instance. The Preview button
 * sends those same values to a preview window without saving anything. That window is shown
 * together with this form and closed with it. Callers get a form through Instance, which builds a
 * new one whenever the previous one has been disposed.
 */
using gLabel;
using ALVEZO.Controls.Pieces;
using ALVEZO.Controls.Questions;
using ALVEZO.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ALVEZO.Forms
{
    public partial class frmOptions : Form, INotifyPropertyChanged
    {
        #region Form Constructor and Events

        private static frmOptions Me;
        public static frmOptions Instance
        {
            get
            {
                // A form that was shown non-modally and then closed is disposed, so a fresh one is
                // built rather than returning the dead instance.
                if (Me == null || Me.IsDisposed) Me = new frmOptions();
                return Me;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;

                // CreateParams is read when the window handle is created, so a changed FlickerFix
                // only affects windows created after the change. Composited painting is used only
                // on OS major version 6 or later while the fix is off.
                if(Environment.OSVersion.Version.Major >= 6 && !Settings.Default.FlickerFix)
                    Params.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED

                return Params;
            }
        }

        /// <summary>
        /// Kept as an int so it can be copied straight to and from Settings.Default.SurveyMode. The
        /// SurveyMode property casts it to Survey and raises PropertyChanged on every set, even
        /// when the value is unchanged.
        /// </summary>
        private int _SurveyMode;

        /// <summary>
        /// Lets SetSurveyType turn the radio button that changed into its Survey value.
        /// </summary>
        private Dictionary<ucGraphicRadioButton, Survey> dctSurveyMode;

        public Survey SurveyMode
        {
            get { return (Survey)_SurveyMode; }
            set
            {
                _SurveyMode = (int)value;
                OnPropertyChanged("SurveyMode");
            }
        }

        public frmQuestionPreview Preview = new frmQuestionPreview();

        public frmOptions()
        {
            InitializeComponent();

            tipFlickerFix.SetToolTip(chkFlickerFix.Button, "Check if you see disruptive amounts of flickering on any screens. You must restart ALVEZO for this change to occur.");
            tipFlickerFix.SetToolTip(chkFlickerFix.Label, "Check if you see disruptive amounts of flickering on any screens. You must restart ALVEZO for this change to occur.");

            // Below OS major version 6 the box is forced on and disabled, which matches
            // CreateParams never compositing there.
            chkFlickerFix.Button.Checked = Settings.Default.FlickerFix || Environment.OSVersion.Version.Major < 6;
            chkFlickerFix.Enabled = Environment.OSVersion.Version.Major >= 6;

            dctSurveyMode = new Dictionary<ucGraphicRadioButton, Survey>() { { rbnAverage, Survey.Average }, { rbnMajority, Survey.Majority } };

            LocationChanged += QuestionPresentation.UpdateDropDownLocations;
            chkShowLeaderboard.Button.Checked = Settings.Default.ShowLeaderboard;
            // The field is set directly so that no PropertyChanged is raised during construction.
            // Any saved value other than 0 selects Majority.
            _SurveyMode = Settings.Default.SurveyMode;

            // Survey Mode Handling Code
            if (Settings.Default.SurveyMode == 0)
                rbnAverage.Button.Checked = true;
            else
                rbnMajority.Button.Checked = true;

            // Handlers are attached only after the saved mode has been checked above, so that
            // initial check does not call SetSurveyType.
            rbnAverage.Button.CheckedChanged += new EventHandler(SetSurveyType);
            rbnMajority.Button.CheckedChanged += new EventHandler(SetSurveyType);

            // Get the release date and show it to the user
            // The shown date is the assembly file's last write time, so copying or touching the
            // file changes it.
            DateTime d = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime;
            lblReleaseDate.Text = "RELEASE DATE" + Environment.NewLine + "--------------" + Environment.NewLine + d.Date.ToString("MM/dd/yyyy") + Environment.NewLine + "--------------";
        }

        private void SetSurveyType(Object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being checked,
            // and only the newly checked one is acted on.
            if (((RadioButton)sender).Checked)
            {
                // First throws if no radio button in tlpSurveyTypes wraps the sender.
                var setter = tlpSurveyTypes.Controls.OfType<ucGraphicRadioButton>().First(x => x.Button == sender);
                this.SurveyMode = this.dctSurveyMode[setter];
            }
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            Settings.Default.FlickerFix = chkFlickerFix.Button.Checked;
            Settings.Default.ShowLeaderboard = chkShowLeaderboard.Button.Checked;
            Settings.Default.SurveyMode = _SurveyMode;

            // These three controls write their own values into Settings.Default, so they must run
            // before the single Save below.
            FontSettings.UpdateSettings();
            GradientControl.UpdateSettings();
            QuestionPresentation.UpdateSettings();

            Settings.Default.Save();
            Players.Instance.GetNewSettings(GradientControl.DrawStyle, GradientControl.GradientAngle, GradientControl.PrimaryColor, GradientControl.SecondaryColor, FontSettings.ShowBorder, FontSettings.BorderColor, FontSettings.BorderSize, FontSettings.TextFont, FontSettings.TextForeColor, QuestionPresentation.BorderThickness, QuestionPresentation.BorderOpacity, QuestionPresentation.BorderContrast);

            this.Close();
        }

        private void btnSurveyHelp_Click(object sender, EventArgs e)
        {
            frmHelpSurveys.Instance.Show(this);
        }

        private void btnAvgvsMajority_Click(object sender, EventArgs e)
        {
            frmAvgMajorityHelp.Instance.Show(this);
        }

        private void PreviewChanges(object sender, EventArgs e)
        {
            // Sends the same values as btnOkay_Click, but only to the preview window, and nothing
            // is saved.
            Preview.GetNewSettings(GradientControl.DrawStyle, GradientControl.GradientAngle, GradientControl.PrimaryColor, GradientControl.SecondaryColor, FontSettings.ShowBorder, FontSettings.BorderColor, FontSettings.BorderSize, FontSettings.TextFont, FontSettings.TextForeColor, QuestionPresentation.BorderThickness, QuestionPresentation.BorderOpacity, QuestionPresentation.BorderContrast);
        }

        #region Options

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        #endregion

        #endregion

        #region Form Events

        protected override void OnShown(EventArgs e)
        {
            // The preview is owned by this form and appears each time the options form is shown.
            Preview.Show(this);
            base.OnShown(e);
        }


        protected override void OnClosed(EventArgs e)
        {
            Preview.Close();
            base.OnClosed(e);
        }

        #endregion

        #region Options
        /// <summary>
        /// These numbers are the ints stored in Settings.Default.SurveyMode, and the constructor
        /// reads 0 as Average.
        /// </summary>
        public enum Survey : int
        {
            Average = 0,
            Majority = 1,
        }

        #endregion
    }
}
