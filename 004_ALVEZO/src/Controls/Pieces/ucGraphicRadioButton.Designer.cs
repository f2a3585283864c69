namespace ALVEZO.Controls.Pieces
{
    partial class ucGraphicRadioButton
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
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnButton = new System.Windows.Forms.RadioButton();
            this.lblTitle = new gLabel.gLabel();
            this.tlpLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpLayout
            // 
            this.tlpLayout.BackColor = System.Drawing.Color.Transparent;
            this.tlpLayout.ColumnCount = 2;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Controls.Add(this.rbtnButton, 0, 0);
            this.tlpLayout.Controls.Add(this.lblTitle, 1, 0);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 1;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Size = new System.Drawing.Size(118, 21);
            this.tlpLayout.TabIndex = 0;
            // 
            // rbtnButton
            // 
            this.rbtnButton.AutoSize = true;
            this.rbtnButton.BackColor = System.Drawing.Color.Transparent;
            this.rbtnButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbtnButton.Location = new System.Drawing.Point(0, 0);
            this.rbtnButton.Margin = new System.Windows.Forms.Padding(0);
            this.rbtnButton.Name = "rbtnButton";
            this.rbtnButton.Size = new System.Drawing.Size(21, 21);
            this.rbtnButton.TabIndex = 0;
            this.rbtnButton.TabStop = true;
            this.rbtnButton.UseVisualStyleBackColor = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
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
            this.lblTitle.Location = new System.Drawing.Point(24, 0);
            this.lblTitle.MouseOver = false;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.PulseSpeed = 25;
            this.lblTitle.Size = new System.Drawing.Size(91, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucGraphicRadioButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucGraphicRadioButton";
            this.Size = new System.Drawing.Size(118, 21);
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private System.Windows.Forms.RadioButton rbtnButton;
        private gLabel.gLabel lblTitle;
    }
}
