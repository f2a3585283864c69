namespace ALVEZO.Controls.Questions
{
    partial class ucPopup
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
            this.lblPlayerName = new gLabel.gLabel();
            this.lblCorrect = new gLabel.gLabel();
            this.lblSurvey = new gLabel.gLabel();
            this.SuspendLayout();
            // 
            // lblPlayerName
            // 
            this.lblPlayerName.BackColor = System.Drawing.Color.Transparent;
            this.lblPlayerName.BorderWidth = 1F;
            this.lblPlayerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlayerName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPlayerName.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblPlayerName.ForeColorBlend = cBlendItems1;
            this.lblPlayerName.Glow = 8;
            this.lblPlayerName.GlowColor = System.Drawing.Color.Black;
            this.lblPlayerName.Location = new System.Drawing.Point(0, 0);
            this.lblPlayerName.Margin = new System.Windows.Forms.Padding(0);
            this.lblPlayerName.MouseOver = false;
            this.lblPlayerName.Name = "lblPlayerName";
            this.lblPlayerName.PulseSpeed = 25;
            this.lblPlayerName.Size = new System.Drawing.Size(158, 63);
            this.lblPlayerName.TabIndex = 1;
            this.lblPlayerName.Text = "Player:\r\nYour Answer, Please?";
            this.lblPlayerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCorrect
            // 
            this.lblCorrect.BorderWidth = 1F;
            this.lblCorrect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCorrect.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCorrect.ForeColor = System.Drawing.Color.White;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblCorrect.ForeColorBlend = cBlendItems2;
            this.lblCorrect.Glow = 8;
            this.lblCorrect.GlowColor = System.Drawing.Color.Black;
            this.lblCorrect.Location = new System.Drawing.Point(0, 0);
            this.lblCorrect.Margin = new System.Windows.Forms.Padding(0);
            this.lblCorrect.MouseOver = false;
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.PulseSpeed = 25;
            this.lblCorrect.Size = new System.Drawing.Size(158, 63);
            this.lblCorrect.TabIndex = 0;
            this.lblCorrect.Text = "Correct!";
            this.lblCorrect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSurvey
            // 
            this.lblSurvey.BackColor = System.Drawing.Color.Transparent;
            this.lblSurvey.BorderWidth = 1F;
            this.lblSurvey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSurvey.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSurvey.ForeColor = System.Drawing.Color.Gold;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems3.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblSurvey.ForeColorBlend = cBlendItems3;
            this.lblSurvey.Glow = 8;
            this.lblSurvey.GlowColor = System.Drawing.Color.Purple;
            this.lblSurvey.Location = new System.Drawing.Point(0, 0);
            this.lblSurvey.MouseOver = false;
            this.lblSurvey.Name = "lblSurvey";
            this.lblSurvey.PulseSpeed = 25;
            this.lblSurvey.Size = new System.Drawing.Size(158, 63);
            this.lblSurvey.TabIndex = 2;
            this.lblSurvey.Text = "Survey";
            this.lblSurvey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCorrect);
            this.Controls.Add(this.lblSurvey);
            this.Controls.Add(this.lblPlayerName);
            this.Name = "ucPopup";
            this.Size = new System.Drawing.Size(158, 63);
            this.ResumeLayout(false);
        }

        private gLabel.gLabel lblPlayerName;
        private gLabel.gLabel lblCorrect;
        private gLabel.gLabel lblSurvey;
    }
}
