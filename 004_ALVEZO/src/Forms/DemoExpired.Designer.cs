using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using gLabel;

using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;

using System.Management;
using MySql.Data.MySqlClient;

using ALVEZO.Properties;

namespace ALVEZO.Forms
{
	public class DemoExpired : System.Windows.Forms.Form
	{
		private static DemoExpired frm;

		protected override CreateParams CreateParams
		{			
			get
			{				
				CreateParams cp = base.CreateParams;				
				if ((System.Environment.OSVersion.Version.Major >= 6) && !Settings.Default.FlickerFix)
					cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED				
				cp.Style |= 0x00020000;
				cp.ClassStyle |= 0x0008;
				return cp;			
			}
		}		

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private gLabel.gLabel gLabel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		internal gLabel.gLabel gLabel3;
		internal gLabel.gLabel gLabel2;
		private System.ComponentModel.IContainer components = null;

		private DemoExpired()
		{
			InitializeComponent();
		}
		
		public static DemoExpired GetInstance()
		{
			if (frm == null || frm.IsDisposed)
				frm = new DemoExpired();
			return frm;
		}
		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.Close();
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
			gLabel.cBlendItems cBlendItems3 = new gLabel.cBlendItems();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gLabel1 = new gLabel.gLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.gLabel3 = new gLabel.gLabel();
			this.gLabel2 = new gLabel.gLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.gLabel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.34225F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.65775F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(608, 187);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// gLabel1
			// 
			this.gLabel1.BorderWidth = 1F;
			this.gLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gLabel1.Feather = 50;
			this.gLabel1.FillType = gLabel.gLabel.eFillType.GradientLinear;
			this.gLabel1.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.gLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gLabel1.ForeColor = System.Drawing.Color.Goldenrod;
			cBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.Color.FromArgb(255, 50, 50), System.Drawing.Color.FromArgb(255, 50, 50) };
			cBlendItems1.iPoint = new float[] { 0F, 1F };
			this.gLabel1.ForeColorBlend = cBlendItems1;
			this.gLabel1.Glow = 35;
			this.gLabel1.GlowColor = System.Drawing.Color.Black;
			this.gLabel1.Location = new System.Drawing.Point(3, 0);
			this.gLabel1.MouseOver = false;
			this.gLabel1.Name = "gLabel1";
			this.gLabel1.Pulse = true;
			this.gLabel1.PulseSpeed = 50;
			this.gLabel1.Size = new System.Drawing.Size(602, 53);
			this.gLabel1.TabIndex = 2;
			this.gLabel1.Text = "OOPS!   SOFTWARE EXPIRED!";
			this.gLabel1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.gLabel3);
			this.panel1.Controls.Add(this.gLabel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(602, 128);
			this.panel1.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.Location = new Point(228, 82);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(102, 46);
			this.btnOk.TabIndex = 164;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// gLabel3
			// 
			this.gLabel3.BorderWidth = 1F;
			this.gLabel3.Feather = 80;
			this.gLabel3.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.gLabel3.ForeColor = Color.White;
			cBlendItems2.iColor = new System.Drawing.Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
			cBlendItems2.iPoint = new float[] { 0F, 0.5F, 1F };
			this.gLabel3.ForeColorBlend = cBlendItems2;
			this.gLabel3.Glow = 8;
			this.gLabel3.GlowColor = Color.Yellow;
			this.gLabel3.Location = new Point(142, 44);
			this.gLabel3.MouseOver = false;
			this.gLabel3.MouseOverColor = Color.Gray;
			this.gLabel3.Name = "gLabel3";
			this.gLabel3.PulseSpeed = 25;
			this.gLabel3.Size = new Size(276, 35);
			this.gLabel3.TabIndex = 22;
			this.gLabel3.Text = "555-010-0199";
			this.gLabel3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gLabel2
			// 
			this.gLabel2.BorderWidth = 1F;
			this.gLabel2.Feather = 80;
			this.gLabel2.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.gLabel2.ForeColor = Color.White;
			cBlendItems3.iColor = new System.Drawing.Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
			cBlendItems3.iPoint = new float[] { 0F, 0.5F, 1F };
			this.gLabel2.ForeColorBlend = cBlendItems3;
			this.gLabel2.Glow = 8;
			this.gLabel2.GlowColor = Color.Yellow;
			this.gLabel2.Location = new Point(3, 2);
			this.gLabel2.MouseOver = false;
			this.gLabel2.MouseOverColor = Color.Gray;
			this.gLabel2.Name = "gLabel2";
			this.gLabel2.PulseSpeed = 25;
			this.gLabel2.Size = new Size(555, 35);
			this.gLabel2.TabIndex = 21;
			this.gLabel2.Text = "For support call MelleLix at ";
			this.gLabel2.TextAlign = ContentAlignment.MiddleCenter;
			
			// 
			// DemoExpired
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = Resources.Registration_background;
			this.ClientSize = new System.Drawing.Size(608, 187);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DemoExpired";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
