namespace ALVEZO.Controls.Questions
{
    partial class ucQuestion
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
            this.pnlBackground = new GraphicsLib.GraphicsPanel();
            this.tlpQuestion = new System.Windows.Forms.TableLayoutPanel();
            this.lblQuestionXOfY = new gLabel.gLabel();
            this.lblQuestion = new gLabel.gLabel();
            this.pnlBackground.SuspendLayout();
            this.tlpQuestion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.tlpQuestion);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.DrawStyle = GraphicsLib.DrawStyle.Picture;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(348, 150);
            this.pnlBackground.TabIndex = 2;
            // 
            // tlpQuestion
            // 
            this.tlpQuestion.BackColor = System.Drawing.Color.Transparent;
            this.tlpQuestion.ColumnCount = 1;
            this.tlpQuestion.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQuestion.Controls.Add(this.lblQuestionXOfY, 0, 0);
            this.tlpQuestion.Controls.Add(this.lblQuestion, 0, 1);
            this.tlpQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQuestion.Location = new System.Drawing.Point(0, 0);
            this.tlpQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.tlpQuestion.Name = "tlpQuestion";
            this.tlpQuestion.RowCount = 2;
            this.tlpQuestion.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpQuestion.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpQuestion.Size = new System.Drawing.Size(348, 150);
            this.tlpQuestion.TabIndex = 2;
            // 
            // lblQuestionXOfY
            // 
            this.lblQuestionXOfY.BackColor = System.Drawing.Color.Transparent;
            this.lblQuestionXOfY.BorderWidth = 1F;
            this.lblQuestionXOfY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuestionXOfY.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestionXOfY.ForeColor = System.Drawing.Color.LightGray;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblQuestionXOfY.ForeColorBlend = cBlendItems1;
            this.lblQuestionXOfY.Glow = 5;
            this.lblQuestionXOfY.GlowColor = System.Drawing.Color.Purple;
            this.lblQuestionXOfY.Location = new System.Drawing.Point(0, 0);
            this.lblQuestionXOfY.Margin = new System.Windows.Forms.Padding(0);
            this.lblQuestionXOfY.MouseOver = false;
            this.lblQuestionXOfY.Name = "lblQuestionXOfY";
            this.lblQuestionXOfY.PulseSpeed = 50;
            this.lblQuestionXOfY.Size = new System.Drawing.Size(348, 60);
            this.lblQuestionXOfY.TabIndex = 0;
            this.lblQuestionXOfY.Text = "Question 0 of 0";
            this.lblQuestionXOfY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQuestion
            // 
            this.lblQuestion.BackColor = System.Drawing.Color.Transparent;
            this.lblQuestion.BorderWidth = 1F;
            this.lblQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuestion.Font = new System.Drawing.Font("Impact", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestion.ForeColor = System.Drawing.Color.Gold;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblQuestion.ForeColorBlend = cBlendItems2;
            this.lblQuestion.Glow = 8;
            this.lblQuestion.GlowColor = System.Drawing.Color.Purple;
            this.lblQuestion.Location = new System.Drawing.Point(0, 60);
            this.lblQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.lblQuestion.MouseOver = false;
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.PulseSpeed = 25;
            this.lblQuestion.Size = new System.Drawing.Size(348, 90);
            this.lblQuestion.TabIndex = 1;
            this.lblQuestion.Text = "Question";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlBackground);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucQuestion";
            this.Size = new System.Drawing.Size(348, 150);
            this.pnlBackground.ResumeLayout(false);
            this.tlpQuestion.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpQuestion;
        private gLabel.gLabel lblQuestionXOfY;
        private gLabel.gLabel lblQuestion;
        private GraphicsLib.GraphicsPanel pnlBackground;
    }
}
