/*
 * A radio button drawn as a plain RadioButton beside a glowing gLabel caption. Any change to the
 * inner button's checked state runs Toggle. Toggle recolours the caption glow, clears another
 * checked GraphicRadioButton under the same parent, and then raises CheckedChanged and
 * PropertyChanged. Clicking the caption only ever checks the button, and Text, Font and ForeColor
 * pass through to the caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ProtoBuf;

namespace GraphicsLib
{
    public class GraphicRadioButton : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tlpLayout;
        public RadioButton rbtnButton;
        public gLabel.gLabel lblTitle;

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Action"), Description("Fired when checked state changes")]
        public event EventHandler CheckedChanged;
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"), Description("Set the controls checked state")]
        public bool Checked
        {
            // Returns false while the control is disabled, even if the inner button is checked.
            get { return rbtnButton.Checked && Enabled; }
            set { rbtnButton.Checked = value; }
        }
        protected override CreateParams CreateParams { get { return GLTools.CP(base.CreateParams); } }

        public GraphicRadioButton()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void Toggle(object sender, EventArgs e)
        {
            // Each inner RadioButton sits alone in its own layout panel, so WinForms grouping does
            // not uncheck the others. This block does it by hand among GraphicRadioButton controls
            // that share this Parent. Clearing one of them runs its own Toggle in turn. When no
            // other one is checked, or Parent is null, the lookup ends in an exception that the
            // empty catch ignores.
            if (rbtnButton.Checked)
            {
                //change glow of label to distinguish checked radio
                lblTitle.GlowColor = Color.Green;

                //make sure none other radio is checked
                try { Parent.Controls.OfType<GraphicRadioButton>().DefaultIfEmpty(new GraphicRadioButton()).FirstOrDefault(x => x != this && x.Checked).Checked = false; }
                catch (Exception) { }

            }
            else
                lblTitle.GlowColor = Color.Black;

            // Raised for both checking and unchecking, so handlers should read Checked.
            if (CheckedChanged != null)
                CheckedChanged(this, e);

            OnPropertyChanged("Checked");
        }

        private void ToggleByLabel(object sender, EventArgs e)
        {
            // Clicking the caption never unchecks, just as with a normal radio button.
            if (rbtnButton.Checked == false)    //only toggle if not checked
                rbtnButton.Checked = true;
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
            EditorBrowsable(EditorBrowsableState.Always), Category("Appearance"), Description("Set object text")]
        public override string Text
        { get { return lblTitle.Text; } set { lblTitle.Text = value; } }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always), Category("Appearance"), Description("Set object font")]
        public override Font Font { get { return lblTitle.Font; } set { lblTitle.Font = value; } }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always), Category("Appearance"), Description("Set object forecolor")]
        public override Color ForeColor { get { return lblTitle.ForeColor; } set { lblTitle.ForeColor = value; } }



        //viewmodel property changed
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string PropertyName) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(PropertyName)); }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires rbtnButton.CheckedChanged to Toggle and lblTitle.Click to ToggleByLabel.
        /// </summary>
        private void InitializeComponent()
        {
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnButton = new System.Windows.Forms.RadioButton();
            this.lblTitle = new gLabel.gLabel();
            this.tlpLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpLayout
            // 
            this.tlpLayout.BackColor = System.Drawing.Color.Transparent;
            this.tlpLayout.ColumnCount = 2;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Controls.Add(this.rbtnButton, 0, 0);
            this.tlpLayout.Controls.Add(this.lblTitle, 1, 0);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 1;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Size = new System.Drawing.Size(118, 21);
            this.tlpLayout.TabIndex = 0;
            // 
            // rbtnButton
            // 
            this.rbtnButton.AutoSize = true;
            this.rbtnButton.BackColor = System.Drawing.Color.Transparent;
            this.rbtnButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbtnButton.Location = new System.Drawing.Point(0, 0);
            this.rbtnButton.Margin = new System.Windows.Forms.Padding(0);
            this.rbtnButton.Name = "rbtnButton";
            this.rbtnButton.Size = new System.Drawing.Size(21, 21);
            this.rbtnButton.TabIndex = 0;
            this.rbtnButton.TabStop = true;
            this.rbtnButton.UseVisualStyleBackColor = false;
            this.rbtnButton.CheckedChanged += new System.EventHandler(this.Toggle);
            // 
            // lblTitle
            // 
            this.lblTitle.BorderWidth = 1F;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 13F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new System.Drawing.Color[] {
                System.Drawing.Color.AliceBlue,
                System.Drawing.Color.RoyalBlue,
                System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
                0F,
                0.5F,
                1F};
            this.lblTitle.ForeColorBlend = cBlendItems1;
            this.lblTitle.Glow = 8;
            this.lblTitle.GlowColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(24, 0);
            this.lblTitle.MouseOver = false;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.PulseSpeed = 25;
            this.lblTitle.Size = new System.Drawing.Size(91, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "autoLabel1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.ToggleByLabel);
            // 
            // GraphicRadioButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphicRadioButton";
            this.Size = new System.Drawing.Size(118, 21);
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
