using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls.OptionControls
{
    /// <summary>
    /// Custom Font Picker
    /// Contains settings for font color, border color, border size, and font family/bold/italic.
    /// </summary>
    public partial class ucFontControls : UserControl
    {
        /// <summary>
        /// WS_EX_COMPOSITED (0x02000000) paints the control and its children in one pass to cut
        /// flicker. It is applied only on Windows major version 6 and later, and never while the
        /// FlickerFix setting is true.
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
        /// <summary>
        /// Saved values are loaded before any binding is added, so the Enabled and glow bindings
        /// start from the stored checkbox and trackbar state.
        /// </summary>
        public ucFontControls()
        {
            this.InitializeComponent();
            //Load the last saved state of controls.
            this.fcFontSettings.Font = Properties.Settings.Default.TextFont;
            this.csForeColor.Color = Properties.Settings.Default.TextForeColor;
            this.csBorderColor.Color = Properties.Settings.Default.TextBorderColor;
            this.chkBorder.Button.Checked = Properties.Settings.Default.ShowTextBorder;
            // The trackbar accepts only 8 to 50, so a stored TextBorderSize outside that range
            // makes this assignment throw.
            this.tkbBorderSize.Value = Properties.Settings.Default.TextBorderSize;

            //Bind tracker and colors to act in tandem with checkbox.
            this.tkbBorderSize.DataBindings.Add(new Binding("Enabled", this.chkBorder.Button, "Checked"));
            this.csBorderColor.DataBindings.Add(new Binding("Enabled", this.chkBorder.Button, "Checked"));
            this.csBorderColor.LabelBindings.Add(new Binding("GlowState", this.chkBorder.Button, "Checked"));
            this.csBorderColor.LabelBindings.Add(new Binding("Glow", this.tkbBorderSize, "Value"));
            this.lblBorderSize.DataBindings.Add(new Binding("GlowState", this.chkBorder.Button, "Checked"));
            this.lblBorderSize.DataBindings.Add(new Binding("Glow", this.tkbBorderSize, "Value"));


            // Each checkbox change writes ShowTextBorder at once. ControlUpdateMode.Never keeps
            // later changes to the setting from being pushed back into the checkbox.
            this.chkBorder.Button.DataBindings.Add(new Binding("Checked", Properties.Settings.Default, "ShowTextBorder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged) { ControlUpdateMode = ControlUpdateMode.Never });
        }
        /// <summary>
        /// Save updated settings to Settings.Default.  Called on each close of this control.
        /// </summary>
        public void UpdateSettings()
        {
            // This only assigns values to Settings.Default. Nothing here writes the settings to
            // disk.
            Properties.Settings.Default.TextFont = this.fcFontSettings.Font;
            Properties.Settings.Default.ShowTextBorder = this.chkBorder.Button.Checked;
            Properties.Settings.Default.TextBorderSize = this.tkbBorderSize.Value;
            Properties.Settings.Default.TextForeColor = this.csForeColor.Color;
            Properties.Settings.Default.TextBorderColor = this.csBorderColor.Color;
        }
        /// <summary>
        /// Show border around question?
        /// </summary>
        public bool ShowBorder { get { return this.chkBorder.Button.Checked; } }
        /// <summary>
        /// Color of question outline
        /// </summary>
        public Color BorderColor { get { return this.csBorderColor.Color; } }
        /// <summary>
        /// Thickness of question outline
        /// </summary>
        public int BorderSize { get { return this.tkbBorderSize.Value; } }
        /// <summary>
        /// Font used for question text
        /// </summary>
        public Font TextFont { get { return this.fcFontSettings.Font; } }
        /// <summary>
        /// Color of text within QuestionBoard
        /// </summary>
        public Color TextForeColor { get { return this.csForeColor.Color; } }
    }
}
