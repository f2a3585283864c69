namespace ALVEZO.Controls.OptionControls
{
    partial class ucFontControls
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
            gLabel.cBlendItems borderSizeBlend = new gLabel.cBlendItems();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.fcFontSettings = new ALVEZO.Controls.Pieces.ucFontControl();
            this.csForeColor = new ALVEZO.Controls.Pieces.ucLabelColorSlider();
            this.csBorderColor = new ALVEZO.Controls.Pieces.ucLabelColorSlider();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.tlpBorder = new System.Windows.Forms.TableLayoutPanel();
            this.tkbBorderSize = new System.Windows.Forms.TrackBar();
            this.lblBorderSize = new gLabel.gLabel();
            this.chkBorder = new ALVEZO.Controls.Pieces.ucGraphicCheckbox();
            this.tlpMain.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.tlpBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbBorderSize)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.fcFontSettings, 0, 0);
            this.tlpMain.Controls.Add(this.csForeColor, 0, 2);
            this.tlpMain.Controls.Add(this.csBorderColor, 1, 2);
            this.tlpMain.Controls.Add(this.pnlBorder, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(302, 188);
            this.tlpMain.TabIndex = 0;
            // 
            // fcFontSettings
            // 
            this.fcFontSettings.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.fcFontSettings, 2);
            this.fcFontSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fcFontSettings.Location = new System.Drawing.Point(0, 0);
            this.fcFontSettings.Margin = new System.Windows.Forms.Padding(0);
            this.fcFontSettings.Name = "fcFontSettings";
            this.fcFontSettings.Size = new System.Drawing.Size(302, 22);
            this.fcFontSettings.TabIndex = 0;
            this.fcFontSettings.TabStop = false;
            // 
            // csForeColor
            // 
            this.csForeColor.BackColor = System.Drawing.Color.Transparent;
            this.csForeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.csForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csForeColor.Location = new System.Drawing.Point(3, 85);
            this.csForeColor.Name = "csForeColor";
            this.csForeColor.Size = new System.Drawing.Size(145, 100);
            this.csForeColor.TabIndex = 0;
            this.csForeColor.Text = "Text Color";
            // 
            // csBorderColor
            // 
            this.csBorderColor.BackColor = System.Drawing.Color.Transparent;
            this.csBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.csBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csBorderColor.GlowColor = true;
            this.csBorderColor.Location = new System.Drawing.Point(154, 85);
            this.csBorderColor.Name = "csBorderColor";
            this.csBorderColor.Size = new System.Drawing.Size(145, 100);
            this.csBorderColor.TabIndex = 1;
            this.csBorderColor.Text = "Border Color";
            // 
            // pnlBorder
            // 
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tlpMain.SetColumnSpan(this.pnlBorder, 2);
            this.pnlBorder.Controls.Add(this.tlpBorder);
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBorder.Location = new System.Drawing.Point(3, 25);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(296, 54);
            this.pnlBorder.TabIndex = 2;
            // 
            // tlpBorder
            // 
            this.tlpBorder.ColumnCount = 2;
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBorder.Controls.Add(this.tkbBorderSize, 1, 1);
            this.tlpBorder.Controls.Add(this.lblBorderSize, 0, 1);
            this.tlpBorder.Controls.Add(this.chkBorder, 0, 0);
            this.tlpBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBorder.Location = new System.Drawing.Point(0, 0);
            this.tlpBorder.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBorder.Name = "tlpBorder";
            this.tlpBorder.RowCount = 2;
            this.tlpBorder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBorder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBorder.Size = new System.Drawing.Size(292, 50);
            this.tlpBorder.TabIndex = 3;
            // 
            // tkbBorderSize
            // 
            this.tkbBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbBorderSize.Location = new System.Drawing.Point(146, 25);
            this.tkbBorderSize.Margin = new System.Windows.Forms.Padding(0);
            this.tkbBorderSize.Maximum = 50;
            this.tkbBorderSize.Minimum = 8;
            this.tkbBorderSize.Name = "tkbBorderSize";
            this.tkbBorderSize.Size = new System.Drawing.Size(146, 25);
            this.tkbBorderSize.TabIndex = 7;
            this.tkbBorderSize.Value = 8;
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.BorderWidth = 1F;
            this.lblBorderSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderSize.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorderSize.ForeColor = System.Drawing.Color.White;
            borderSizeBlend.iColor = new System.Drawing.Color[] {
                System.Drawing.Color.AliceBlue,
                System.Drawing.Color.RoyalBlue,
                System.Drawing.Color.Navy};
            borderSizeBlend.iPoint = new float[] {
                0F,
                0.5F,
                1F};
            this.lblBorderSize.ForeColorBlend = borderSizeBlend;
            this.lblBorderSize.Glow = 8;
            this.lblBorderSize.GlowColor = System.Drawing.Color.Black;
            this.lblBorderSize.Location = new System.Drawing.Point(0, 25);
            this.lblBorderSize.Margin = new System.Windows.Forms.Padding(0);
            this.lblBorderSize.MouseOver = false;
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.PulseSpeed = 25;
            this.lblBorderSize.Size = new System.Drawing.Size(146, 25);
            this.lblBorderSize.TabIndex = 6;
            this.lblBorderSize.Text = "Border Size";
            this.lblBorderSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBorder
            // 
            this.chkBorder.BackColor = System.Drawing.Color.Transparent;
            this.chkBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBorder.Location = new System.Drawing.Point(3, 3);
            this.chkBorder.Name = "chkBorder";
            this.chkBorder.Size = new System.Drawing.Size(140, 19);
            this.chkBorder.TabIndex = 5;
            this.chkBorder.Text = "Show Border?";
            // 
            // ucFontControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "ucFontControls";
            this.Size = new System.Drawing.Size(302, 188);
            this.tlpMain.ResumeLayout(false);
            this.pnlBorder.ResumeLayout(false);
            this.tlpBorder.ResumeLayout(false);
            this.tlpBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbBorderSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private ALVEZO.Controls.Pieces.ucLabelColorSlider csForeColor;
        private ALVEZO.Controls.Pieces.ucLabelColorSlider csBorderColor;
        private ALVEZO.Controls.Pieces.ucFontControl fcFontSettings;
        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.TableLayoutPanel tlpBorder;
        private System.Windows.Forms.TrackBar tkbBorderSize;
        private gLabel.gLabel lblBorderSize;
        private ALVEZO.Controls.Pieces.ucGraphicCheckbox chkBorder;
    }
}
