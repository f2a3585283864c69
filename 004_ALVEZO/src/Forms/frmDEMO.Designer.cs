using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GraphicsLib;

namespace ALVEZO.Forms
{
	public class frmDEMO : System.Windows.Forms.Form
	{
		internal AutoLabel lblDemo;
		private System.ComponentModel.IContainer components = null;

		public frmDEMO()
		{
			this.InitializeComponent();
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
			this.lblDemo = new AutoLabel();
			this.SuspendLayout();
			
			this.lblDemo.BorderWidth = 1F;
			this.lblDemo.Dock = DockStyle.Fill;
			this.lblDemo.Font = new Font("Arial", 63F);
			this.lblDemo.ForeColor = Color.White;
			this.lblDemo.GlowSize = 12;
			this.lblDemo.GlowColor = Color.Black;
			this.lblDemo.Location = new Point(0, 0);
			this.lblDemo.GlowOnMouseOver = false;
			this.lblDemo.Name = "lblDemo";
			this.lblDemo.PulseRate = 25;
			this.lblDemo.Size = new Size(284, 262);
			this.lblDemo.TabIndex = 0;
			this.lblDemo.Text = "DEMO";
			this.lblDemo.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// frmDEMO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Controls.Add(this.lblDemo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmDEMO";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Form1";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.White;
			this.WindowState = FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
	}
}
