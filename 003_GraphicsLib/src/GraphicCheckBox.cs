/*
 * A check box built from a standard CheckBox and a glowing caption label in a two-column table. A
 * click on the control or the caption goes to Check, which flips the inner box. The box's
 * CheckedChanged then comes back into Check, which sets the caption glow and raises
 * PropertyChanged and then this control's own CheckedChanged. Text and Font are passed through to
 * the caption, so the caption holds the control's visible state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using gLabel;

namespace GraphicsLib
{
    public class GraphicCheckBox : UserControl, INotifyPropertyChanged
    {
        #region Designer
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        public CheckBox chkCheckBox;
        public gLabel.gLabel lblTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkCheckBox = new System.Windows.Forms.CheckBox();
            this.lblTitle = new gLabel.gLabel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.chkCheckBox, 0, 0);
            this.tlpMain.Controls.Add(this.lblTitle, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(106, 21);
            this.tlpMain.TabIndex = 0;
            // 
            // chkCheckBox
            // 
            this.chkCheckBox.AutoSize = true;
            this.chkCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCheckBox.Location = new System.Drawing.Point(0, 0);
            this.chkCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.chkCheckBox.Name = "chkCheckBox";
            this.chkCheckBox.Size = new System.Drawing.Size(13, 21);
            this.chkCheckBox.TabIndex = 0;
            this.chkCheckBox.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.BorderWidth = 1F;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 13F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new Color[] {
                    Color.AliceBlue,
                    Color.RoyalBlue,
                    Color.Navy};
            cBlendItems1.iPoint = new float[] {
                    0F,
                    0.5F,
                    1F};
            this.lblTitle.ForeColorBlend = cBlendItems1;
            this.lblTitle.Glow = 8;
            this.lblTitle.GlowColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(16, 0);
            this.lblTitle.MouseOver = false;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.PulseSpeed = 25;
            this.lblTitle.Size = new System.Drawing.Size(87, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "autoLabel1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GraphicCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphicCheckBox";
            this.Size = new System.Drawing.Size(106, 21);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor

        public GraphicCheckBox()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the font-based scaling the designer set up is
            // switched off from here on.
            AutoScaleMode = AutoScaleMode.None;

            Click += (sender, e) => { Check(sender); };
            lblTitle.Click += (sender, e) => { Check(sender); };
            // CheckBox raises CheckedChanged only when the value really changes, so setting
            // Checked to its current value raises nothing here.
            chkCheckBox.CheckedChanged += (sender, e) => { Check(sender); };

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region Properties
        [System.ComponentModel.Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Behavior"), Description("Whether or not the control is checked.")]
        public bool Checked
        {
            // Reads false while the control is disabled, even when the inner box is ticked. The
            // setter ignores Enabled, so a value written while disabled only shows once the
            // control is enabled.
            get { return (chkCheckBox.Checked && Enabled); }
            set { chkCheckBox.Checked = value; }
        }

        void Check(object sender)
        {
            // Clicks on the caption or the control flip the box, which comes back here through its
            // CheckedChanged and raises the events once. A change that comes from the box itself
            // has already flipped it, so flipping again would undo it.
            if (sender != chkCheckBox)
            {
                chkCheckBox.Checked = !chkCheckBox.Checked;
                return;
            }
            // Uses the Checked getter, so a disabled control shows a black glow even when its box
            // is ticked.
            lblTitle.GlowColor = (Checked) ? Color.Green : Color.Black;

            OnPropertyChanged();
            // Raised with this control as sender, not the inner box, and only after
            // PropertyChanged.
            if (CheckedChanged != null)
                CheckedChanged(this, new EventArgs());
        }

        #endregion

        #region Events

        [Category("Action"), Description("Fired when checked state changes"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event EventHandler CheckedChanged;

        [Category("Appearance"), Description("Get or set the control text."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        [Category("Appearance"), Description("Set object font"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always)]
        public override Font Font
        {
            get { return lblTitle.Font; }
            // Written to both the caption and the base control, so the getter and the base font
            // agree.
            set { lblTitle.Font = base.Font = value; }
        }

        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                // Only the Checked property ever changes through this path, so its name is the
                // only one sent.
                PropertyChanged(this, new PropertyChangedEventArgs("Checked"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
