/*
 * Pairs a radio button with a glowing label and keeps at most one checked among sibling
 * ucGraphicRadioButton controls in the same parent. Each inner RadioButton sits in its own table
 * layout, so Windows Forms does not group them by itself; Toggle does that by hand and sets the
 * glow green or black.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls.Pieces
{
    public partial class ucGraphicRadioButton : UserControl
    {
        public ucGraphicRadioButton()
        {
            InitializeComponent();

            this.rbtnButton.CheckedChanged += new EventHandler(this.Toggle);
            this.lblTitle.Click += new EventHandler(this.ToggleByLabel);
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Access the controls label properties"), Category("Appearance")]
        public gLabel.gLabel Label => this.lblTitle;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Access the controls radio button properties"), Category("Appearance")]
        public RadioButton Button => this.rbtnButton;
        private void Toggle(object sender, EventArgs e)
        {
            if (this.Button.Checked)
            {
                this.Label.GlowColor = Color.Green;
                // Unchecks the first other checked sibling, whose own Toggle then turns its glow
                // black; if none is checked, FirstOrDefault yields null and the exception from
                // .Button, like one from a null Parent, is swallowed.
                try { this.Parent.Controls.OfType<ucGraphicRadioButton>().DefaultIfEmpty(new ucGraphicRadioButton()).FirstOrDefault(x => x != this && x.Button.Checked).Button.Checked = false; }
                catch (Exception) { }
            }
            else this.Label.GlowColor = Color.Black;
        }
        /// <summary>
        /// The label can only check the button, never clear it, as with an ordinary radio button.
        /// </summary>
        private void ToggleByLabel(object sender, EventArgs e) { if (!this.Button.Checked) this.Button.Checked = true; }
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance"), EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Set object text")]
        public override string Text { get => this.Label.Text; set => this.Label.Text = value; }
    }
}
