namespace ALVEZO.Controls.Pieces
{
    partial class ucGraphicCheckbox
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkCheckBox = new System.Windows.Forms.CheckBox();
            this.lblTitle = new gLabel.gLabel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.chkCheckBox, 0, 0);
            this.tlpMain.Controls.Add(this.lblTitle, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(150, 21);
            this.tlpMain.TabIndex = 0;
            // 
            // chkCheckBox
            // 
            this.chkCheckBox.AutoSize = true;
            this.chkCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCheckBox.Location = new System.Drawing.Point(0, 0);
            this.chkCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.chkCheckBox.Name = "chkCheckBox";
            this.chkCheckBox.Size = new System.Drawing.Size(13, 21);
            this.chkCheckBox.TabIndex = 0;
            this.chkCheckBox.UseVisualStyleBackColor = true;
            this.chkCheckBox.CheckedChanged += new System.EventHandler(this.ToggleColor);
            // 
            // lblTitle
            // 
            this.lblTitle.BorderWidth = 1F;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblTitle.ForeColorBlend = cBlendItems1;
            this.lblTitle.Glow = 8;
            this.lblTitle.GlowColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(13, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.MouseOver = false;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.PulseSpeed = 25;
            this.lblTitle.Size = new System.Drawing.Size(137, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Test";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.lblLabel_Click);
            // 
            // ucGraphicCheckbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucGraphicCheckbox";
            this.Size = new System.Drawing.Size(150, 21);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.CheckBox chkCheckBox;
        private gLabel.gLabel lblTitle;
    }
}
