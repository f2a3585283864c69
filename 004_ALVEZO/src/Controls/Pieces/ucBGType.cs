/*
 * Lets the user pick the background draw style with three radio buttons and a gradient angle with
 * a track bar, starting both from the saved settings. A checked button's Tag string is parsed into
 * the DrawStyle, and the track bar's step is turned into degrees. Each property change raises
 * PropertyChanged and a matching per-property event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using GraphicsLib;

namespace ALVEZO.Controls.Pieces
{
    public partial class ucBGType : UserControl, INotifyPropertyChanged
    {
        private DrawStyle _Style;
        private float _GradientAngle;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The extended style is added only on OS major version 6 or later, and only while
                // the FlickerFix setting is off.
                if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public ucBGType()
        {
            InitializeComponent();
            // The track bar is usable only while Gradient is checked; Never keeps the track bar
            // from writing back to the button.
            tkbGradientAngle.DataBindings.Add(new Binding("Enabled", rbnGradient.Button, "Checked") { DataSourceUpdateMode = DataSourceUpdateMode.Never });
            // The style and angle are loaded before the handlers are attached, so loading them
            // fires neither ToggleStyle nor GradientChanged.
            DrawStyle = Properties.Settings.Default.BackgroundType;
            // The division truncates to a 45-degree step, e.g. 100 gives step 2. The field below
            // still keeps 100 until the slider moves.
            tkbGradientAngle.Value = (int)(Properties.Settings.Default.BGGradientAngle / 45.0f);
            _GradientAngle = Properties.Settings.Default.BGGradientAngle;
            rbnGradient.Button.CheckedChanged += new EventHandler(ToggleStyle);
            rbnImage.Button.CheckedChanged += new EventHandler(ToggleStyle);
            rbnSolid.Button.CheckedChanged += new EventHandler(ToggleStyle);
            tkbGradientAngle.ValueChanged += new EventHandler(GradientChanged);
        }

        private void ToggleStyle(object sender, EventArgs e)
        {
            // Unchecking also raises CheckedChanged, so only the button being turned on acts.
            if (((RadioButton)sender).Checked)
                DrawStyle = (DrawStyle)int.Parse(tlpBackgroundStyle.Controls.OfType<ucGraphicRadioButton>().First(x => x.Button.Checked).Tag.ToString());
        }

        public DrawStyle DrawStyle
        {
            get
            {
                return _Style;
            }
            set
            {
                _Style = value;
                ucGraphicRadioButton AlreadyChecked;
                // Yields null when no button is checked.
                AlreadyChecked = tlpBackgroundStyle.Controls.OfType<ucGraphicRadioButton>().DefaultIfEmpty(rbnImage).FirstOrDefault(x => x.Button.Checked);
                // A style whose button is already checked leaves the buttons as they are. Any
                // other DrawStyle value checks no button. Both events below fire even when the
                // value is unchanged.
                if (value == DrawStyle.Picture && AlreadyChecked != rbnImage)
                    rbnImage.Button.Checked = true;
                else if (value == DrawStyle.Solid && AlreadyChecked != rbnSolid)
                    rbnSolid.Button.Checked = true;
                else if (value == DrawStyle.Gradient && AlreadyChecked != rbnGradient)
                    rbnGradient.Button.Checked = true;

                OnPropertyChanged("DrawStyle");
                DrawStyleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public float GradientAngle
        {
            get
            {
                return _GradientAngle;
            }
            set
            {
                _GradientAngle = value;
                OnPropertyChanged("GradientAngle");
                GradientAngleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void GradientChanged(object sender, EventArgs e)
        {
            // Each step is 45 degrees; Maximum 7 gives 0 to 315, e.g. step 3 gives 135.
            GradientAngle = tkbGradientAngle.Value * 45;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        // Windows Forms bindings under Mono follow these rather than PropertyChanged.
        public event EventHandler DrawStyleChanged;
        public event EventHandler GradientAngleChanged;

        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
