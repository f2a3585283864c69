/*
 * Shows a signed number of up to five decimal digits. Five GraphicDigit controls hold the size of
 * the number, one decimal place each, and a clickable label holds the sign. Value adds up the
 * digits by their position and writes a number back one place at a time. Each digit's Change event
 * adds or subtracts its place value through the Value setter, which handles carries, borrows and
 * sign flips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using gLabel;
using ProtoBuf;


namespace GraphicsLib
{
    public class GraphicNUD : UserControl
    {

        /// <summary>
        /// The sign is kept apart from the digits, which hold only the size; the Value getter
        /// applies it.
        /// </summary>
        private bool _IsNegative;

        private IContainer components;
        private GraphicsTable tlpMain;
        private TableLayoutPanel tlpNUD;
        private GraphicDigit graphicDigit1;
        private GraphicDigit graphicDigit2;
        private GraphicDigit graphicDigit3;
        private GraphicDigit graphicDigit4;
        private GraphicDigit graphicDigit5;
        private gLabel.gLabel lblPosNeg;

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Behavior"), Description("If the value is positive or negative")]
        public bool IsNegative
        {
            get { return _IsNegative; }
            set
            {
                _IsNegative = value;
                if (value)
                {
                    lblPosNeg.Text = "-";
                    lblPosNeg.ForeColor = Color.Red;
                    tlpMain.PrimaryColor = Color.Red;
                    tlpMain.SecondaryColor = Color.Black;
                }
                else
                {
                    lblPosNeg.Text = "+";
                    lblPosNeg.ForeColor = Color.Lime;
                    tlpMain.PrimaryColor = Color.Lime;
                    tlpMain.SecondaryColor = Color.White;
                }
            }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Data"), Description("Value defined by the control.")]
        public int Value
        {
            get
            {

                var val = 0;
                // The index in tlpNUD.Controls is the power of ten. For example, digits 3,2,0,0,0
                // by index give 3 + 2*10 = 23, or -23 when IsNegative is set.
                tlpNUD.Controls.OfType<GraphicDigit>().ToList().ForEach(x => val += (int)(x.Value * Math.Pow(10, tlpNUD.Controls.IndexOf(x))));
                if (IsNegative)
                    val *= -1;

                return val;
            }
            set
            {

                if (value < 0)
                {
                    value *= -1;
                    IsNegative = true;
                }
                else
                    IsNegative = false;


                // Only the size is clamped, so -120000 becomes -99999.
                if (value > 99999)
                    value = 99999;

                //draw the value
                for (var i = 0; i < 5; i++)
                {
                    ((GraphicDigit)tlpNUD.Controls[i]).Value = value % 10;
                    // Each pass peels off the lowest decimal place: 123 writes 3, 2, 1, 0, 0 to
                    // indices 0 to 4.
                    value = value / 10;
                }
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Settings Settings
        {
            // Only the first digit is read, because the setter gives every digit the same
            // Settings.
            get { return graphicDigit1.Settings; }
            set
            {
                tlpNUD.Controls.OfType<GraphicDigit>().ToList().ForEach(x => x.Settings = value);
            }

        }


        //constructor
        public GraphicNUD()
        {
            // This must run first so the label and digits exist before the handlers below attach.
            // Decrementing the ones digit at Value 0 gives -1, which the setter shows as a minus
            // sign with 1. Incrementing at 99999 stays at 99999.
            InitializeComponent();


            //pass click event for negative label
            lblPosNeg.Click += (sender, e) => { IsNegative = !IsNegative; };


            //pass change events to digits to form value
            tlpNUD.Controls.OfType<GraphicDigit>().ToList().ForEach(x => x.Change += (sender, e) =>
            {
                //add or subtract the value
                if (e.Incremented)
                    Value += (int)(Math.Pow(10, tlpNUD.Controls.IndexOf(sender)));
                else
                    Value -= (int)(Math.Pow(10, tlpNUD.Controls.IndexOf(sender)));

            });


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// graphicDigit1 is added to tlpNUD first but placed in the rightmost column. That gives it
        /// Controls index 0, the ones place, so changing the add order changes Value's place
        /// weights.
        /// </summary>
        private void InitializeComponent()
        {
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            this.tlpMain = new GraphicsTable();
            this.tlpNUD = new System.Windows.Forms.TableLayoutPanel();
            this.graphicDigit1 = new GraphicDigit();
            this.graphicDigit2 = new GraphicDigit();
            this.graphicDigit3 = new GraphicDigit();
            this.graphicDigit4 = new GraphicDigit();
            this.graphicDigit5 = new GraphicDigit();
            this.lblPosNeg = new gLabel.gLabel();
            this.tlpMain.SuspendLayout();
            this.tlpNUD.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpMain.Controls.Add(this.tlpNUD, 1, 0);
            this.tlpMain.Controls.Add(this.lblPosNeg, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.DrawStyle = DrawStyle.Gradient;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.PrimaryColor = System.Drawing.Color.Lime;
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(300, 150);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpNUD
            // 
            this.tlpNUD.ColumnCount = 5;
            this.tlpNUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpNUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpNUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpNUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpNUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpNUD.Controls.Add(this.graphicDigit1, 4, 0);
            this.tlpNUD.Controls.Add(this.graphicDigit2, 3, 0);
            this.tlpNUD.Controls.Add(this.graphicDigit3, 2, 0);
            this.tlpNUD.Controls.Add(this.graphicDigit4, 1, 0);
            this.tlpNUD.Controls.Add(this.graphicDigit5, 0, 0);
            this.tlpNUD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNUD.Location = new System.Drawing.Point(50, 0);
            this.tlpNUD.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNUD.Name = "tlpNUD";
            this.tlpNUD.RowCount = 1;
            this.tlpMain.SetRowSpan(this.tlpNUD, 3);
            this.tlpNUD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNUD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpNUD.Size = new System.Drawing.Size(250, 150);
            this.tlpNUD.TabIndex = 7;
            // 
            // graphicDigit1
            // 
            this.graphicDigit1.BackColor = System.Drawing.Color.Transparent;
            this.graphicDigit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicDigit1.Location = new System.Drawing.Point(200, 0);
            this.graphicDigit1.Margin = new System.Windows.Forms.Padding(0);
            this.graphicDigit1.Name = "graphicDigit1";
            this.graphicDigit1.Size = new System.Drawing.Size(50, 150);
            this.graphicDigit1.TabIndex = 0;
            // 
            // graphicDigit2
            // 
            this.graphicDigit2.BackColor = System.Drawing.Color.Transparent;
            this.graphicDigit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicDigit2.Location = new System.Drawing.Point(150, 0);
            this.graphicDigit2.Margin = new System.Windows.Forms.Padding(0);
            this.graphicDigit2.Name = "graphicDigit2";
            this.graphicDigit2.Size = new System.Drawing.Size(50, 150);
            this.graphicDigit2.TabIndex = 1;
            // 
            // graphicDigit3
            // 
            this.graphicDigit3.BackColor = System.Drawing.Color.Transparent;
            this.graphicDigit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicDigit3.Location = new System.Drawing.Point(100, 0);
            this.graphicDigit3.Margin = new System.Windows.Forms.Padding(0);
            this.graphicDigit3.Name = "graphicDigit3";
            this.graphicDigit3.Size = new System.Drawing.Size(50, 150);
            this.graphicDigit3.TabIndex = 2;
            // 
            // graphicDigit4
            // 
            this.graphicDigit4.BackColor = System.Drawing.Color.Transparent;
            this.graphicDigit4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicDigit4.Location = new System.Drawing.Point(50, 0);
            this.graphicDigit4.Margin = new System.Windows.Forms.Padding(0);
            this.graphicDigit4.Name = "graphicDigit4";
            this.graphicDigit4.Size = new System.Drawing.Size(50, 150);
            this.graphicDigit4.TabIndex = 3;
            // 
            // graphicDigit5
            // 
            this.graphicDigit5.BackColor = System.Drawing.Color.Transparent;
            this.graphicDigit5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicDigit5.Location = new System.Drawing.Point(0, 0);
            this.graphicDigit5.Margin = new System.Windows.Forms.Padding(0);
            this.graphicDigit5.Name = "graphicDigit5";
            this.graphicDigit5.Size = new System.Drawing.Size(50, 150);
            this.graphicDigit5.TabIndex = 4;
            // 
            // lblPosNeg
            // 
            this.lblPosNeg.BorderWidth = 1F;
            this.lblPosNeg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosNeg.Font = new System.Drawing.Font("Arial", 31F);
            this.lblPosNeg.ForeColor = System.Drawing.Color.Lime;
            cBlendItems1.iColor = new System.Drawing.Color[] {
                System.Drawing.Color.AliceBlue,
                System.Drawing.Color.RoyalBlue,
                System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
                0F,
                0.5F,
                1F};
            this.lblPosNeg.ForeColorBlend = cBlendItems1;
            this.lblPosNeg.Glow = 8;
            this.lblPosNeg.GlowColor = System.Drawing.Color.Black;
            this.lblPosNeg.Location = new System.Drawing.Point(3, 50);
            this.lblPosNeg.MouseOver = false;
            this.lblPosNeg.Name = "lblPosNeg";
            this.lblPosNeg.PulseSpeed = 25;
            this.lblPosNeg.Size = new System.Drawing.Size(44, 50);
            this.lblPosNeg.TabIndex = 8;
            this.lblPosNeg.Text = "+";
            this.lblPosNeg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GraphicNUD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphicNUD";
            this.Size = new System.Drawing.Size(300, 150);
            this.tlpMain.ResumeLayout(false);
            this.tlpNUD.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
