namespace ALVEZO.Controls.Pieces
{
    partial class ucBGColors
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
            this.gbxColors = new System.Windows.Forms.GroupBox();
            this.tlpColors = new System.Windows.Forms.TableLayoutPanel();
            this.csSlider = new ucColorSlider();
            this.rbnSecondaryColor = new ucGraphicRadioButton();
            this.rbnPrimaryColor = new ucGraphicRadioButton();
            this.gbxColors.SuspendLayout();
            this.tlpColors.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxColors
            // 
            this.gbxColors.Controls.Add(this.tlpColors);
            this.gbxColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxColors.Location = new System.Drawing.Point(0, 0);
            this.gbxColors.Margin = new System.Windows.Forms.Padding(0);
            this.gbxColors.Name = "gbxColors";
            this.gbxColors.Padding = new System.Windows.Forms.Padding(0);
            this.gbxColors.Size = new System.Drawing.Size(150, 150);
            this.gbxColors.TabIndex = 8;
            this.gbxColors.TabStop = false;
            this.gbxColors.Text = "Colors";
            // 
            // tlpColors
            // 
            this.tlpColors.ColumnCount = 1;
            this.tlpColors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColors.Controls.Add(this.csSlider, 0, 2);
            this.tlpColors.Controls.Add(this.rbnSecondaryColor, 0, 1);
            this.tlpColors.Controls.Add(this.rbnPrimaryColor, 0, 0);
            this.tlpColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpColors.Location = new System.Drawing.Point(0, 13);
            this.tlpColors.Margin = new System.Windows.Forms.Padding(0);
            this.tlpColors.Name = "tlpColors";
            this.tlpColors.RowCount = 3;
            this.tlpColors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpColors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpColors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpColors.Size = new System.Drawing.Size(150, 137);
            this.tlpColors.TabIndex = 0;
            // 
            // csSlider
            // 
            this.csSlider.BackColor = System.Drawing.Color.Transparent;
            this.csSlider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSlider.Location = new System.Drawing.Point(0, 42);
            this.csSlider.Margin = new System.Windows.Forms.Padding(0);
            this.csSlider.Name = "csSlider";
            this.csSlider.Size = new System.Drawing.Size(150, 95);
            this.csSlider.TabIndex = 3;
            // 
            // rbnSecondaryColor
            // 
            this.rbnSecondaryColor.BackColor = System.Drawing.Color.Transparent;
            this.rbnSecondaryColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnSecondaryColor.Location = new System.Drawing.Point(0, 21);
            this.rbnSecondaryColor.Margin = new System.Windows.Forms.Padding(0);
            this.rbnSecondaryColor.Name = "rbnSecondaryColor";
            this.rbnSecondaryColor.Size = new System.Drawing.Size(150, 21);
            this.rbnSecondaryColor.TabIndex = 2;
            this.rbnSecondaryColor.Text = "Second";
            // 
            // rbnPrimaryColor
            // 
            this.rbnPrimaryColor.BackColor = System.Drawing.Color.Transparent;
            this.rbnPrimaryColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnPrimaryColor.Location = new System.Drawing.Point(0, 0);
            this.rbnPrimaryColor.Margin = new System.Windows.Forms.Padding(0);
            this.rbnPrimaryColor.Name = "rbnPrimaryColor";
            this.rbnPrimaryColor.Size = new System.Drawing.Size(150, 21);
            this.rbnPrimaryColor.TabIndex = 1;
            this.rbnPrimaryColor.Text = "First";
            // 
            // ucBGColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxColors);
            this.Name = "ucBGColors";
            this.gbxColors.ResumeLayout(false);
            this.tlpColors.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxColors;
        private System.Windows.Forms.TableLayoutPanel tlpColors;
        private ucColorSlider csSlider;
        private ucGraphicRadioButton rbnSecondaryColor;
        private ucGraphicRadioButton rbnPrimaryColor;
    }
}
