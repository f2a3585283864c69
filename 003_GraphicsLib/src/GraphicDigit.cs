/*
 * A single digit of a spinner: an increment button on top, the value label on a gradient panel in
 * the middle, and a decrement button below. The buttons never change the value themselves; they
 * only raise Change with the direction, and the handler decides on the new number and writes it
 * back through Value. Settings passes straight through to the middle panel.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using gLabel;
using GraphicsLib.Properties;

namespace GraphicsLib
{
    public class GraphicDigit : UserControl
    {
        #region Designer
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private GraphicsPanel pnlDigitColor;
        private gLabel.gLabel lblValue;
        private Glass.GlassButton btnIncrement;
        private Glass.GlassButton btnDecrement;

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
            this.pnlDigitColor = new GraphicsLib.GraphicsPanel();
            this.btnIncrement = new Glass.GlassButton();
            this.btnDecrement = new Glass.GlassButton();
            this.lblValue = new gLabel.gLabel();
            this.tlpMain.SuspendLayout();
            this.pnlDigitColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.pnlDigitColor, 0, 1);
            this.tlpMain.Controls.Add(this.btnIncrement, 0, 0);
            this.tlpMain.Controls.Add(this.btnDecrement, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(50, 150);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlDigitColor
            // 
            this.pnlDigitColor.Controls.Add(this.lblValue);
            this.pnlDigitColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDigitColor.DrawStyle = GraphicsLib.DrawStyle.Gradient;
            this.pnlDigitColor.Location = new System.Drawing.Point(0, 50);
            this.pnlDigitColor.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDigitColor.Name = "pnlDigitColor";
            this.pnlDigitColor.PrimaryColor = System.Drawing.Color.Orange;
            this.pnlDigitColor.SecondaryColor = System.Drawing.Color.Red;
            this.pnlDigitColor.Size = new System.Drawing.Size(50, 50);
            this.pnlDigitColor.TabIndex = 0;
            // 
            // btnIncrement
            // 
            this.btnIncrement.BackColor = System.Drawing.Color.Transparent;
            this.btnIncrement.BackgroundImage = global::GraphicsLib.Properties.Resources.Increment;
            this.btnIncrement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnIncrement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIncrement.GlowColor = System.Drawing.Color.Green;
            this.btnIncrement.Location = new System.Drawing.Point(0, 0);
            this.btnIncrement.Margin = new System.Windows.Forms.Padding(0);
            this.btnIncrement.Name = "btnIncrement";
            this.btnIncrement.OuterBorderColor = System.Drawing.Color.Black;
            this.btnIncrement.ShineColor = System.Drawing.Color.Transparent;
            this.btnIncrement.Size = new System.Drawing.Size(50, 50);
            this.btnIncrement.TabIndex = 1;
            // 
            // btnDecrement
            // 
            this.btnDecrement.BackColor = System.Drawing.Color.Transparent;
            this.btnDecrement.BackgroundImage = global::GraphicsLib.Properties.Resources.Decrement;
            this.btnDecrement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDecrement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDecrement.GlowColor = System.Drawing.Color.Red;
            this.btnDecrement.Location = new System.Drawing.Point(0, 100);
            this.btnDecrement.Margin = new System.Windows.Forms.Padding(0);
            this.btnDecrement.Name = "btnDecrement";
            this.btnDecrement.OuterBorderColor = System.Drawing.Color.Black;
            this.btnDecrement.ShineColor = System.Drawing.Color.Transparent;
            this.btnDecrement.Size = new System.Drawing.Size(50, 50);
            this.btnDecrement.TabIndex = 2;
            // 
            // lblValue
            // 
            this.lblValue.BorderWidth = 1F;
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValue.Font = new System.Drawing.Font("Arial", 31F);
            this.lblValue.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new Color[] {
		Color.AliceBlue, 
		Color.RoyalBlue, 
		Color.Navy};
            cBlendItems1.iPoint = new float[] {
		0F, 
		0.5F, 
		1F};
            this.lblValue.ForeColorBlend = cBlendItems1;
            this.lblValue.Glow = 8;
            this.lblValue.GlowColor = System.Drawing.Color.Black;
            this.lblValue.Location = new System.Drawing.Point(0, 0);
            this.lblValue.MouseOver = false;
            this.lblValue.Name = "lblValue";
            this.lblValue.PulseSpeed = 25;
            this.lblValue.Size = new System.Drawing.Size(50, 50);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "0";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GraphicDigit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphicDigit";
            this.Size = new System.Drawing.Size(50, 150);
            this.tlpMain.ResumeLayout(false);
            this.pnlDigitColor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region Constructor

        public GraphicDigit()
        {
            InitializeComponent();

            // The sender is this control, not the button, so a handler can tell which digit was
            // pressed.
            btnIncrement.Click += (sender, e) => { if (Change != null) { Change(this, new NUDChangedEventArgs(true)); } };
            btnDecrement.Click += (sender, e) => { if (Change != null) { Change(this, new NUDChangedEventArgs(false)); } };

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Settings Settings
        {
            // Reads and writes the middle panel's settings directly; this control holds no copy.
            get { return pnlDigitColor.Settings; }
            set { pnlDigitColor.Settings = value; }
        }

        [System.ComponentModel.Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Data"), Description("Value defined by the control.")]
        public int Value { get { return int.Parse(lblValue.Text); } set { lblValue.Text = value.ToString(); } }
        #endregion
                

        public event NUDEventHandler Change;
    }
}
