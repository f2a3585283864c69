/*
 * Pairs a check box with a glowing label that also toggles it when clicked, and shows the state by
 * glow color: green when checked, black otherwise. The public CheckedChanged event forwards
 * subscriptions straight to the inner check box, so handlers receive that box as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls.Pieces
{
    public partial class ucGraphicCheckbox : UserControl
    {
        public ucGraphicCheckbox()
        {
            InitializeComponent();

            // Subscribing through the forwarding event attaches ToggleColor to the inner check
            // box's CheckedChanged.
            CheckedChanged += new EventHandler(ToggleColor);
        }
        private void ToggleColor(object sender, EventArgs e) => this.lblTitle.GlowColor = this.chkCheckBox.Checked ? Color.Green : Color.Black;
        /// <summary>
        /// Flipping Checked raises CheckedChanged, so a label click updates the glow as well.
        /// </summary>
        private void lblLabel_Click(object sender, EventArgs e) => this.chkCheckBox.Checked = !this.chkCheckBox.Checked;

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Access the controls label properties"), Category("Appearance")]
        public gLabel.gLabel Label => this.lblTitle;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Access the controls radio button properties"), Category("Appearance")]
        public CheckBox Button => this.chkCheckBox;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        [Description("Get or set the control text.")]
        [Category("Appearance"), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => this.Label.Text; set => this.Label.Text = value; }
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Fired when checked state changes"), Category("Action")]
        public event EventHandler CheckedChanged
        {
            add => this.chkCheckBox.CheckedChanged += value;
            remove => this.chkCheckBox.CheckedChanged -= value;
        }
    }
}
