using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using GraphicsLib;

namespace ALVEZO.Controls.Pieces
{
    public partial class ucBGColors : UserControl, INotifyPropertyChanged
    {
        private Binding ColorBinder;
        private DrawStyle _Style;
        private Color _PC;
        private Color _SC;

        /// <summary>
        /// On Windows Vista and later, unless FlickerFix is set, adds WS_EX_COMPOSITED so child
        /// controls paint double-buffered.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public ucBGColors()
        {
            InitializeComponent();
            // This one binding makes a label's ForeColor follow the slider. ChangeColorTarget
            // moves it between the two labels.
            ColorBinder = new Binding("ForeColor", csSlider, "Color");
            rbnPrimaryColor.Button.CheckedChanged += new EventHandler(ChangeColorTarget);
            rbnSecondaryColor.Button.CheckedChanged += new EventHandler(ChangeColorTarget);
            // The saved colours are loaded before DrawStyle, which points the slider at the
            // primary label and so takes that label's colour.
            rbnPrimaryColor.Label.ForeColor = Properties.Settings.Default.BGPrimaryColor;
            rbnSecondaryColor.Label.ForeColor = Properties.Settings.Default.BGSecondaryColor;
            DrawStyle = Properties.Settings.Default.BackgroundType;
            // One-way bindings copy each label's color into PrimaryColor and SecondaryColor, which
            // raise PropertyChanged. Never stops these properties from writing back to the labels.
            this.DataBindings.Add(new Binding("PrimaryColor", rbnPrimaryColor.Label, "ForeColor", true, DataSourceUpdateMode.Never));
            this.DataBindings.Add(new Binding("SecondaryColor", rbnSecondaryColor.Label, "ForeColor", true, DataSourceUpdateMode.Never));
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
                // Picture disables the panel. Solid uses only the first color. Gradient enables
                // both. Both leave First as the slider target.
                switch (value)
                {
                    case DrawStyle.Picture:
                        this.Enabled = false;
                        break;
                    case DrawStyle.Solid:
                        rbnPrimaryColor.Button.Checked = true;
                        this.Enabled = true;
                        rbnSecondaryColor.Enabled = false;
                        break;
                    case DrawStyle.Gradient:
                        rbnSecondaryColor.Enabled = true;
                        this.Enabled = true;
                        if (!rbnPrimaryColor.Button.Checked)
                            rbnPrimaryColor.Button.Checked = true;
                        break;
                }
            }
        }

        private void ChangeColorTarget(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the button turning off. Only the newly checked one
            // acts.
            if (((RadioButton)sender).Checked)
            {
                ucGraphicRadioButton ctrlTurnedOn = tlpColors.Controls.OfType<ucGraphicRadioButton>().First(x => x.Button == sender);
                // The binding is taken off the other label before being added here. A failed
                // removal is ignored.
                try { tlpColors.Controls.OfType<ucGraphicRadioButton>().First(x => x.Button != sender).Label.DataBindings.Remove(ColorBinder); }
                catch (Exception) { }
                // The slider takes this label's color before the binding is added, so the label
                // keeps its own color rather than the previous target's.
                // Under Mono a removed binding goes on updating its label and cannot be added to
                // another, so it is stilled and a fresh one is made.
                ColorBinder.ControlUpdateMode = ControlUpdateMode.Never;
                csSlider.Color = ctrlTurnedOn.Label.ForeColor;
                ColorBinder = new Binding("ForeColor", csSlider, "Color");
                ctrlTurnedOn.Label.DataBindings.Add(ColorBinder);
            }
        }

        public Color PrimaryColor
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
                OnPropertyChanged("PrimaryColor");
                PrimaryColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color SecondaryColor
        {
            get
            {
                return _SC;
            }
            set
            {
                _SC = value;
                OnPropertyChanged("SecondaryColor");
                SecondaryColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        // Windows Forms bindings under Mono follow these rather than PropertyChanged.
        public event EventHandler PrimaryColorChanged;
        public event EventHandler SecondaryColorChanged;

        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
