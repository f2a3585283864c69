/*
 * Lets the user pick an RGB color with three 0–255 track bars, each tinting its own label with
 * just that channel. Scroll and ValueChanged from every bar go through SetColor, which runs that
 * bar's action from dctTraction to recolor the label and raise ColorChanged. The Color property
 * reads all three bars together and, when set, moves them without notifying subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVEZO.Properties;

namespace ALVEZO.Controls.Pieces
{
    public partial class ucColorSlider : UserControl
    {
        /// <summary>
        /// Adds an extended window style bit only on OS major version 6 or later with the
        /// FlickerFix setting off; otherwise the base parameters pass through unchanged.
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

        private event EventHandler _ColorChanged;
        private Dictionary<TrackBar, Action> dctTraction { get; }

        public ucColorSlider()
        {
            InitializeComponent();

            // Each action shows only its own channel, e.g. red at 128 gives the label ForeColor
            // (128, 0, 0), then notifies subscribers.
            this.dctTraction = new Dictionary<TrackBar, Action>
            {
                { this.tkbRed, () => {
                    this.lblRed.ForeColor = Color.FromArgb(this.tkbRed.Value, 0, 0);
                    this._ColorChanged?.Invoke(this, new EventArgs());
                } },
                { this.tkbGreen, () => {
                    this.lblGreen.ForeColor = Color.FromArgb(0, this.tkbGreen.Value, 0);
                    this._ColorChanged?.Invoke(this, new EventArgs());
                } },
                { this.tkbBlue, () => {
                    this.lblBlue.ForeColor = Color.FromArgb(0, 0, this.tkbBlue.Value);
                    this._ColorChanged?.Invoke(this, new EventArgs());
                } }
            };
        }
        /// <summary>
        /// The cast and lookup expect the sender to be one of the three bars registered in
        /// dctTraction.
        /// </summary>
        private void SetColor(object sender, EventArgs e) => this.dctTraction[(TrackBar)sender].Invoke();

        [Browsable(true)]
        [Category("Action")]
        public event EventHandler ColorChanged
        {
            add => this._ColorChanged += value;
            remove => this._ColorChanged -= value;
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color Color
        {
            get => Color.FromArgb(this.tkbRed.Value, this.tkbGreen.Value, this.tkbBlue.Value);
            set
            {
                // With the delegate cleared, the ValueChanged handlers below still recolor the
                // labels but raise no ColorChanged; restoring it afterwards leaves only user moves
                // notifying.
                var ev = this._ColorChanged;
                this._ColorChanged = null;
                this.tkbRed.Value = value.R;
                this.tkbGreen.Value = value.G;
                this.tkbBlue.Value = value.B;
                this._ColorChanged = ev;
            }
        }
    }
}
