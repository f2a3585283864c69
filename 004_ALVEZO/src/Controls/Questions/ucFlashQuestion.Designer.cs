namespace ALVEZO.Controls.Questions
{
    partial class ucFlashQuestion
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBackground = new GraphicsLib.GraphicsPanel();
            this.lblQuestionXOfY = new gLabel.gLabel();
            this.swfFlashControl = new ALVEZO.Questions.TriviaFlashObject();
            this.tlpMain.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlBackground, 0, 0);
            this.tlpMain.Controls.Add(this.swfFlashControl, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92F));
            this.tlpMain.Size = new System.Drawing.Size(934, 812);
            this.tlpMain.TabIndex = 1;
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.lblQuestionXOfY);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.DrawStyle = GraphicsLib.DrawStyle.Picture;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(934, 64);
            this.pnlBackground.TabIndex = 1;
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
            this.lblQuestionXOfY.Size = new System.Drawing.Size(934, 64);
            this.lblQuestionXOfY.TabIndex = 1;
            this.lblQuestionXOfY.Text = "Question 0 of 0";
            this.lblQuestionXOfY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // swfFlashControl
            // 
            this.swfFlashControl.BackColor = System.Drawing.Color.Transparent;
            this.swfFlashControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swfFlashControl.Location = new System.Drawing.Point(0, 64);
            this.swfFlashControl.Margin = new System.Windows.Forms.Padding(0);
            this.swfFlashControl.Name = "swfFlashControl";
            this.swfFlashControl.Size = new System.Drawing.Size(934, 748);
            this.swfFlashControl.TabIndex = 2;
            // 
            // ucFlashQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "ucFlashQuestion";
            this.Size = new System.Drawing.Size(934, 812);
            this.tlpMain.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private gLabel.gLabel lblQuestionXOfY;
        private GraphicsLib.GraphicsPanel pnlBackground;
        private ALVEZO.Questions.TriviaFlashObject swfFlashControl;
    }
}
