using System;
using System.Drawing;
using System.Windows.Forms;
using GraphicsLib;
using ALVEZO.Classes;

namespace ALVEZO.Controls.OptionControls
{
    /// <summary>
    /// Panel with settings for gradient user control.
    /// </summary>
    public partial class ucGradientSettings : UserControl
    {
        /// <summary>
        /// This uses the same composited painting as the font panel: Windows major version 6 and
        /// later, and only while FlickerFix is false.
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
        /// Each saved value is assigned to both the input control and the preview before the
        /// preview binding is added. That way the binding's first read finds the saved value
        /// already in the input.
        /// </summary>
        public ucGradientSettings()
        {
            this.InitializeComponent();
            this.pnlResult.BackgroundImage = Classes.Tools.GetImageFile("topimage.*");
            //Bidirectional data binding gets complicated.  
            //Since these user controls all have somewhat tied in functionality, both binding methods are used.
            //First, we force user controls to refresh by binding drawing of the result control to state changes in inputs.
            this.BGColors.DataBindings.Add(new Binding("DrawStyle", this.BGType, "DrawStyle", false, DataSourceUpdateMode.Never));
            //Store initial value for DrawStyle.  Bind after.
            this.pnlResult.DrawStyle = this.BGType.DrawStyle = Properties.Settings.Default.BackgroundType; 
            // Every binding into pnlResult uses DataSourceUpdateMode.Never. The preview follows
            // BGType and BGColors and never writes back into them.
            this.pnlResult.DataBindings.Add(new Binding("DrawStyle", this.BGType, "DrawStyle", true, DataSourceUpdateMode.Never));
            //Store initial value for angle.  Bind after.
            this.pnlResult.Angle = this.BGType.GradientAngle = Properties.Settings.Default.BGGradientAngle;
            this.pnlResult.DataBindings.Add(new Binding("Angle", this.BGType, "GradientAngle", true, DataSourceUpdateMode.Never));
            //Store initial values for colors.  Bind after.
            this.pnlResult.PrimaryColor = this.BGColors.PrimaryColor = Properties.Settings.Default.BGPrimaryColor;
            this.pnlResult.DataBindings.Add(new Binding("PrimaryColor", this.BGColors, "PrimaryColor", true, DataSourceUpdateMode.Never));
            this.pnlResult.SecondaryColor = this.BGColors.SecondaryColor = Properties.Settings.Default.BGSecondaryColor;
            this.pnlResult.DataBindings.Add(new Binding("SecondaryColor", this.BGColors, "SecondaryColor", true, DataSourceUpdateMode.Never));
        }
        /// <summary>
        /// Save updated settings to Settings.Default.  Called on each close of this control.
        /// </summary>
        public void UpdateSettings()
        {
            // Values come from the input controls, not the preview panel, so what is stored
            // matches what BGType and BGColors show. They are assigned only, not written to disk.
            Properties.Settings.Default.BackgroundType = this.DrawStyle;
            Properties.Settings.Default.BGGradientAngle = this.GradientAngle;
            Properties.Settings.Default.BGPrimaryColor = this.PrimaryColor;
            Properties.Settings.Default.BGSecondaryColor = this.SecondaryColor;
        }
        /// <summary>
        /// Type of background fill to use for GraphicDisplay
        /// </summary>
        public DrawStyle DrawStyle { get { return this.BGType.DrawStyle; } }
        /// <summary>
        /// Angle of gradient to use during GraphicDisplay background fill
        /// </summary>
        public float GradientAngle { get { return this.BGType.GradientAngle; } }
        /// <summary>
        /// Primary color for use in background fill
        /// </summary>
        public Color PrimaryColor { get { return this.BGColors.PrimaryColor; } }
        /// <summary>
        /// Secondary fill color for use in background fill
        /// </summary>
        public Color SecondaryColor { get { return this.BGColors.SecondaryColor; } }
    }
}
