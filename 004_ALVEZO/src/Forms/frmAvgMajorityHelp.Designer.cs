using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using gLabel;

using ALVEZO.Properties;

namespace ALVEZO.Forms
{
	public class frmAvgMajorityHelp : System.Windows.Forms.Form
	{
		protected override CreateParams CreateParams
		{			
			get
			{				
				CreateParams cp = base.CreateParams;				
				if ((System.Environment.OSVersion.Version.Major >= 6) && !Settings.Default.FlickerFix)
					cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED				
				return cp;			
			}
		}		

		private TableLayoutPanel tlpAvgMajorityHelp;
		private Glass.GlassButton glassButton1;
		private gLabel.gLabel lblAverage;
		private gLabel.gLabel lblMajority;
		private System.ComponentModel.IContainer components = null;

		public frmAvgMajorityHelp()
		{
			this.InitializeComponent();
		}

		private static frmAvgMajorityHelp Me;
		public static frmAvgMajorityHelp Instance
		{
			get
			{
				if (Me == null || Me.IsDisposed)
					Me = new frmAvgMajorityHelp();
				return Me;
			}

		}
		private void glassButton1_Click(object sender, EventArgs e)
		{
			this.Hide();
		}

		protected override void Dispose(bool disposing)
		{           
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
			gLabel.cBlendItems cBlendItems2 = new gLabel.cBlendItems();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAvgMajorityHelp));
			this.tlpAvgMajorityHelp = new System.Windows.Forms.TableLayoutPanel();
			this.glassButton1 = new Glass.GlassButton();
			this.lblAverage = new gLabel.gLabel();
			this.lblMajority = new gLabel.gLabel();
			this.tlpAvgMajorityHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpAvgMajorityHelp
			// 
			this.tlpAvgMajorityHelp.ColumnCount = 1;
			this.tlpAvgMajorityHelp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpAvgMajorityHelp.Controls.Add(this.glassButton1, 0, 2);
			this.tlpAvgMajorityHelp.Controls.Add(this.lblAverage, 0, 0);
			this.tlpAvgMajorityHelp.Controls.Add(this.lblMajority, 0, 1);
			this.tlpAvgMajorityHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpAvgMajorityHelp.Location = new System.Drawing.Point(0, 0);
			this.tlpAvgMajorityHelp.Name = "tlpAvgMajorityHelp";
			this.tlpAvgMajorityHelp.RowCount = 3;
			this.tlpAvgMajorityHelp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpAvgMajorityHelp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpAvgMajorityHelp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpAvgMajorityHelp.Size = new System.Drawing.Size(284, 227);
			this.tlpAvgMajorityHelp.TabIndex = 0;
			// 
			// glassButton1
			// 
			this.glassButton1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glassButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.glassButton1.Location = new System.Drawing.Point(0, 176);
			this.glassButton1.Margin = new System.Windows.Forms.Padding(0);
			this.glassButton1.Name = "glassButton1";
			this.glassButton1.Size = new System.Drawing.Size(284, 51);
			this.glassButton1.TabIndex = 0;
			this.glassButton1.Text = "Averages vs Majorities. Got it, Thanks!";
			this.glassButton1.Click += new System.EventHandler(this.glassButton1_Click);
			// 
			// lblAverage
			// 
			this.lblAverage.BorderWidth = 1F;
			this.lblAverage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAverage.Font = new System.Drawing.Font("Arial", 12F);
			this.lblAverage.ForeColor = System.Drawing.Color.White;
			cBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.Color.AliceBlue, System.Drawing.Color.RoyalBlue, System.Drawing.Color.Navy };
			cBlendItems1.iPoint = new float[] { 0F, 0.5F, 1F };
			this.lblAverage.ForeColorBlend = cBlendItems1;
			this.lblAverage.Glow = 8;
			this.lblAverage.GlowColor = System.Drawing.Color.Black;
			this.lblAverage.Location = new System.Drawing.Point(3, 0);
			this.lblAverage.MouseOver = false;
			this.lblAverage.Name = "lblAverage";
			this.lblAverage.PulseSpeed = 25;
			this.lblAverage.Size = new System.Drawing.Size(278, 88);
			this.lblAverage.TabIndex = 1;
			this.lblAverage.Text = "Average: After the survey is completed, the average value of all responses will " +
    "be displayed.\r\n";
			this.lblAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMajority
			// 
			this.lblMajority.BorderWidth = 1F;
			this.lblMajority.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMajority.Font = new System.Drawing.Font("Arial", 12F);
			this.lblMajority.ForeColor = System.Drawing.Color.White;
			cBlendItems2.iColor = new System.Drawing.Color[] { System.Drawing.Color.AliceBlue, System.Drawing.Color.RoyalBlue, System.Drawing.Color.Navy };
			cBlendItems2.iPoint = new float[] { 0F, 0.5F, 1F };
			this.lblMajority.ForeColorBlend = cBlendItems2;
			this.lblMajority.Glow = 8;
			this.lblMajority.GlowColor = System.Drawing.Color.Black;
			this.lblMajority.Location = new System.Drawing.Point(3, 88);
			this.lblMajority.MouseOver = false;
			this.lblMajority.Name = "lblMajority";
			this.lblMajority.PulseSpeed = 25;
			this.lblMajority.Size = new System.Drawing.Size(278, 88);
			this.lblMajority.TabIndex = 2;
			this.lblMajority.Text = "Majority: The survey option that receives the most responses out of all survey o" +
    "ptions is the one that will be displayed after the survey has been completed.";
			this.lblMajority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmAvgMajorityHelp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 227);
			this.Controls.Add(this.tlpAvgMajorityHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAvgMajorityHelp";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "frmAvgMajorityHelp";
			this.TopMost = true;
			this.tlpAvgMajorityHelp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
