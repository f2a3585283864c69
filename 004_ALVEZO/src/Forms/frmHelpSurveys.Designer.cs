using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using gLabel;

using ALVEZO.Properties;

namespace ALVEZO.Forms
{
	public class frmHelpSurveys : System.Windows.Forms.Form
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

		private gLabel.gLabel lblHelpSurveys;
		private TableLayoutPanel tlpHelpSurveys;
		private Glass.GlassButton glassButton1;
		private System.ComponentModel.IContainer components = null;

		public frmHelpSurveys()
		{
			this.InitializeComponent();
		}
		private static frmHelpSurveys Me;

		public static frmHelpSurveys Instance
		{
			get
			{
				if (Me == null || Me.IsDisposed)
					Me = new frmHelpSurveys();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelpSurveys));
			this.lblHelpSurveys = new gLabel.gLabel();
			this.tlpHelpSurveys = new System.Windows.Forms.TableLayoutPanel();
			this.glassButton1 = new Glass.GlassButton();
			this.tlpHelpSurveys.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHelpSurveys
			// 
			this.lblHelpSurveys.BorderWidth = 1F;
			this.lblHelpSurveys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHelpSurveys.Font = new System.Drawing.Font("Arial", 12F);
			this.lblHelpSurveys.ForeColor = System.Drawing.Color.White;
			cBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.Color.AliceBlue, System.Drawing.Color.RoyalBlue, System.Drawing.Color.Navy };
			cBlendItems1.iPoint = new float[] { 0F, 0.5F, 1F };
			this.lblHelpSurveys.ForeColorBlend = cBlendItems1;
			this.lblHelpSurveys.Glow = 8;
			this.lblHelpSurveys.GlowColor = System.Drawing.Color.Black;
			this.lblHelpSurveys.Location = new System.Drawing.Point(3, 0);
			this.lblHelpSurveys.MouseOver = false;
			this.lblHelpSurveys.Name = "lblHelpSurveys";
			this.lblHelpSurveys.PulseSpeed = 25;
			this.lblHelpSurveys.Size = new System.Drawing.Size(278, 219);
			this.lblHelpSurveys.TabIndex = 0;
			this.lblHelpSurveys.Text = resources.GetString("lblHelpSurveys.Text");
			this.lblHelpSurveys.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tlpHelpSurveys
			// 
			this.tlpHelpSurveys.ColumnCount = 1;
			this.tlpHelpSurveys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpHelpSurveys.Controls.Add(this.lblHelpSurveys, 0, 0);
			this.tlpHelpSurveys.Controls.Add(this.glassButton1, 0, 1);
			this.tlpHelpSurveys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpHelpSurveys.Location = new System.Drawing.Point(0, 0);
			this.tlpHelpSurveys.Name = "tlpHelpSurveys";
			this.tlpHelpSurveys.RowCount = 2;
			this.tlpHelpSurveys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpHelpSurveys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpHelpSurveys.Size = new System.Drawing.Size(284, 269);
			this.tlpHelpSurveys.TabIndex = 1;
			// 
			// glassButton1
			// 
			this.glassButton1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glassButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.glassButton1.Location = new System.Drawing.Point(0, 219);
			this.glassButton1.Margin = new System.Windows.Forms.Padding(0);
			this.glassButton1.Name = "glassButton1";
			this.glassButton1.Size = new System.Drawing.Size(284, 50);
			this.glassButton1.TabIndex = 1;
			this.glassButton1.Text = "Alright, I understand now! Thanks!";
			this.glassButton1.Click += new System.EventHandler(this.glassButton1_Click);
			// 
			// frmHelpSurveys
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 269);
			this.Controls.Add(this.tlpHelpSurveys);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmHelpSurveys";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "frmHelpSurveys";
			this.TopMost = true;
			this.tlpHelpSurveys.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
