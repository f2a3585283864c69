namespace ALVEZO.Controls.Pieces {
	partial class ucLabelColorSlider {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
			this.tlpColorSlider = new System.Windows.Forms.TableLayoutPanel();
			this.lblResult = new gLabel.gLabel();
			this.ColorSlider = new ALVEZO.Controls.Pieces.ucColorSlider();
			this.tlpColorSlider.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpColorSlider
			// 
			this.tlpColorSlider.BackColor = System.Drawing.Color.Transparent;
			this.tlpColorSlider.ColumnCount = 1;
			this.tlpColorSlider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tlpColorSlider.Controls.Add(this.lblResult, 0, 0);
			this.tlpColorSlider.Controls.Add(this.ColorSlider, 0, 1);
			this.tlpColorSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpColorSlider.Location = new System.Drawing.Point(0, 0);
			this.tlpColorSlider.Margin = new System.Windows.Forms.Padding(0);
			this.tlpColorSlider.Name = "tlpColorSlider";
			this.tlpColorSlider.RowCount = 2;
			this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpColorSlider.Size = new System.Drawing.Size(110, 99);
			this.tlpColorSlider.TabIndex = 0;
			// 
			// lblResult
			// 
			this.lblResult.BackColor = System.Drawing.Color.Transparent;
			this.lblResult.BorderWidth = 1F;
			this.lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblResult.Font = new System.Drawing.Font("Impact", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResult.ForeColor = System.Drawing.Color.Black;
			cBlendItems1.iColor = new System.Drawing.Color[] {
				System.Drawing.Color.AliceBlue,
				System.Drawing.Color.RoyalBlue,
				System.Drawing.Color.Navy};
			cBlendItems1.iPoint = new float[] {
				0F,
				0.5F,
				1F};
			this.lblResult.ForeColorBlend = cBlendItems1;
			this.lblResult.Glow = 8;
			this.lblResult.GlowColor = System.Drawing.Color.Black;
			this.lblResult.Location = new System.Drawing.Point(0, 0);
			this.lblResult.Margin = new System.Windows.Forms.Padding(0);
			this.lblResult.MouseOver = false;
			this.lblResult.Name = "lblResult";
			this.lblResult.PulseSpeed = 25;
			this.lblResult.Size = new System.Drawing.Size(110, 36);
			this.lblResult.TabIndex = 0;
			this.lblResult.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// ColorSlider
			// 
			this.ColorSlider.BackColor = System.Drawing.Color.Transparent;
			this.ColorSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ColorSlider.Location = new System.Drawing.Point(0, 36);
			this.ColorSlider.Margin = new System.Windows.Forms.Padding(0);
			this.ColorSlider.Name = "ColorSlider";
			this.ColorSlider.Size = new System.Drawing.Size(110, 63);
			this.ColorSlider.TabIndex = 1;
			// 
			// ucLabelColorSlider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tlpColorSlider);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucLabelColorSlider";
			this.Size = new System.Drawing.Size(110, 99);
			this.tlpColorSlider.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpColorSlider;
		private gLabel.gLabel lblResult;
		private ucColorSlider ColorSlider;
	}
}
