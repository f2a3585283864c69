namespace ALVEZO.Controls.Pieces
{
    partial class ucColorSlider
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.tlpColorSlider = new System.Windows.Forms.TableLayoutPanel();
            this.tkbRed = new System.Windows.Forms.TrackBar();
            this.tkbGreen = new System.Windows.Forms.TrackBar();
            this.tkbBlue = new System.Windows.Forms.TrackBar();
            this.lblRed = new gLabel.gLabel();
            this.lblGreen = new gLabel.gLabel();
            this.lblBlue = new gLabel.gLabel();
            this.tlpColorSlider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbBlue)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpColorSlider
            // 
            this.tlpColorSlider.BackColor = System.Drawing.Color.Transparent;
            this.tlpColorSlider.ColumnCount = 2;
            this.tlpColorSlider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpColorSlider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColorSlider.Controls.Add(this.tkbRed, 1, 0);
            this.tlpColorSlider.Controls.Add(this.tkbGreen, 1, 1);
            this.tlpColorSlider.Controls.Add(this.tkbBlue, 1, 2);
            this.tlpColorSlider.Controls.Add(this.lblRed, 0, 0);
            this.tlpColorSlider.Controls.Add(this.lblGreen, 0, 1);
            this.tlpColorSlider.Controls.Add(this.lblBlue, 0, 2);
            this.tlpColorSlider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpColorSlider.Location = new System.Drawing.Point(0, 0);
            this.tlpColorSlider.Margin = new System.Windows.Forms.Padding(0);
            this.tlpColorSlider.Name = "tlpColorSlider";
            this.tlpColorSlider.RowCount = 3;
            this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpColorSlider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpColorSlider.Size = new System.Drawing.Size(110, 63);
            this.tlpColorSlider.TabIndex = 0;
            // 
            // tkbRed
            // 
            this.tkbRed.BackColor = System.Drawing.SystemColors.Control;
            this.tkbRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbRed.Location = new System.Drawing.Point(48, 0);
            this.tkbRed.Margin = new System.Windows.Forms.Padding(0);
            this.tkbRed.Maximum = 255;
            this.tkbRed.Name = "tkbRed";
            this.tkbRed.Size = new System.Drawing.Size(62, 21);
            this.tkbRed.TabIndex = 1;
            this.tkbRed.Scroll += new System.EventHandler(this.SetColor);
            this.tkbRed.ValueChanged += new System.EventHandler(this.SetColor);
            // 
            // tkbGreen
            // 
            this.tkbGreen.BackColor = System.Drawing.SystemColors.Control;
            this.tkbGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbGreen.Location = new System.Drawing.Point(48, 21);
            this.tkbGreen.Margin = new System.Windows.Forms.Padding(0);
            this.tkbGreen.Maximum = 255;
            this.tkbGreen.Name = "tkbGreen";
            this.tkbGreen.Size = new System.Drawing.Size(62, 21);
            this.tkbGreen.TabIndex = 2;
            this.tkbGreen.Scroll += new System.EventHandler(this.SetColor);
            this.tkbGreen.ValueChanged += new System.EventHandler(this.SetColor);
            // 
            // tkbBlue
            // 
            this.tkbBlue.BackColor = System.Drawing.SystemColors.Control;
            this.tkbBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbBlue.Location = new System.Drawing.Point(48, 42);
            this.tkbBlue.Margin = new System.Windows.Forms.Padding(0);
            this.tkbBlue.Maximum = 255;
            this.tkbBlue.Name = "tkbBlue";
            this.tkbBlue.Size = new System.Drawing.Size(62, 21);
            this.tkbBlue.TabIndex = 3;
            this.tkbBlue.Scroll += new System.EventHandler(this.SetColor);
            this.tkbBlue.ValueChanged += new System.EventHandler(this.SetColor);
            // 
            // lblRed
            // 
            this.lblRed.BorderWidth = 1F;
            this.lblRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRed.Font = new System.Drawing.Font("Arial", 12F);
            this.lblRed.ForeColor = System.Drawing.Color.Black;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblRed.ForeColorBlend = cBlendItems1;
            this.lblRed.Glow = 8;
            this.lblRed.GlowColor = System.Drawing.Color.Red;
            this.lblRed.Location = new System.Drawing.Point(0, 0);
            this.lblRed.Margin = new System.Windows.Forms.Padding(0);
            this.lblRed.MouseOver = false;
            this.lblRed.Name = "lblRed";
            this.lblRed.PulseSpeed = 25;
            this.lblRed.Size = new System.Drawing.Size(48, 21);
            this.lblRed.TabIndex = 4;
            this.lblRed.Text = "Red";
            this.lblRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGreen
            // 
            this.lblGreen.BorderWidth = 1F;
            this.lblGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGreen.Font = new System.Drawing.Font("Arial", 12F);
            this.lblGreen.ForeColor = System.Drawing.Color.Black;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblGreen.ForeColorBlend = cBlendItems2;
            this.lblGreen.Glow = 8;
            this.lblGreen.GlowColor = System.Drawing.Color.Lime;
            this.lblGreen.Location = new System.Drawing.Point(0, 21);
            this.lblGreen.Margin = new System.Windows.Forms.Padding(0);
            this.lblGreen.MouseOver = false;
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.PulseSpeed = 25;
            this.lblGreen.Size = new System.Drawing.Size(48, 21);
            this.lblGreen.TabIndex = 5;
            this.lblGreen.Text = "Green";
            this.lblGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlue
            // 
            this.lblBlue.BorderWidth = 1F;
            this.lblBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBlue.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBlue.ForeColor = System.Drawing.Color.Black;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems3.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblBlue.ForeColorBlend = cBlendItems3;
            this.lblBlue.Glow = 8;
            this.lblBlue.GlowColor = System.Drawing.Color.Blue;
            this.lblBlue.Location = new System.Drawing.Point(0, 42);
            this.lblBlue.Margin = new System.Windows.Forms.Padding(0);
            this.lblBlue.MouseOver = false;
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.PulseSpeed = 25;
            this.lblBlue.Size = new System.Drawing.Size(48, 21);
            this.lblBlue.TabIndex = 6;
            this.lblBlue.Text = "Blue";
            this.lblBlue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucColorSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpColorSlider);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucColorSlider";
            this.Size = new System.Drawing.Size(110, 63);
            this.tlpColorSlider.ResumeLayout(false);
            this.tlpColorSlider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbBlue)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpColorSlider;
        private System.Windows.Forms.TrackBar tkbRed;
        private System.Windows.Forms.TrackBar tkbGreen;
        private System.Windows.Forms.TrackBar tkbBlue;
        private gLabel.gLabel lblRed;
        private gLabel.gLabel lblGreen;
        private gLabel.gLabel lblBlue;
    }
}
