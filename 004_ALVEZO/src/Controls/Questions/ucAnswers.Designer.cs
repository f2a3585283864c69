namespace ALVEZO.Controls.Questions
{
    partial class ucAnswers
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
            gLabel.cBlendItems blendAnswerOne = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerSeven = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerTwo = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerEight = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerThree = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerNine = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerFour = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerTen = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerFive = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerEleven = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerSix = new gLabel.cBlendItems();
            gLabel.cBlendItems blendAnswerTwelve = new gLabel.cBlendItems();
            this.tlpAnswers = new GraphicsLib.GraphicsTable();
            this.Popup = new ALVEZO.Controls.Questions.ucPopup();
            this.lblAnswerOne = new gLabel.gLabel();
            this.lblAnswerSeven = new gLabel.gLabel();
            this.lblAnswerTwo = new gLabel.gLabel();
            this.lblAnswerEight = new gLabel.gLabel();
            this.lblAnswerThree = new gLabel.gLabel();
            this.lblAnswerNine = new gLabel.gLabel();
            this.lblAnswerFour = new gLabel.gLabel();
            this.lblAnswerTen = new gLabel.gLabel();
            this.lblAnswerFive = new gLabel.gLabel();
            this.lblAnswerEleven = new gLabel.gLabel();
            this.lblAnswerSix = new gLabel.gLabel();
            this.lblAnswerTwelve = new gLabel.gLabel();
            this.tlpAnswers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpAnswers
            // 
            this.tlpAnswers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tlpAnswers.ColumnCount = 2;
            this.tlpAnswers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAnswers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAnswers.Controls.Add(this.lblAnswerOne, 0, 0);
            this.tlpAnswers.Controls.Add(this.lblAnswerSeven, 1, 0);
            this.tlpAnswers.Controls.Add(this.lblAnswerTwo, 0, 1);
            this.tlpAnswers.Controls.Add(this.lblAnswerEight, 1, 1);
            this.tlpAnswers.Controls.Add(this.lblAnswerThree, 0, 2);
            this.tlpAnswers.Controls.Add(this.lblAnswerNine, 1, 2);
            this.tlpAnswers.Controls.Add(this.lblAnswerFour, 0, 3);
            this.tlpAnswers.Controls.Add(this.lblAnswerTen, 1, 3);
            this.tlpAnswers.Controls.Add(this.lblAnswerFive, 0, 4);
            this.tlpAnswers.Controls.Add(this.lblAnswerEleven, 1, 4);
            this.tlpAnswers.Controls.Add(this.lblAnswerSix, 0, 5);
            this.tlpAnswers.Controls.Add(this.lblAnswerTwelve, 1, 5);
            this.tlpAnswers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAnswers.Location = new System.Drawing.Point(0, 0);
            this.tlpAnswers.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAnswers.Name = "tlpAnswers";
            this.tlpAnswers.RowCount = 6;
            this.tlpAnswers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpAnswers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpAnswers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpAnswers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpAnswers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpAnswers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpAnswers.Size = new System.Drawing.Size(150, 150);
            this.tlpAnswers.TabIndex = 1;
            // 
            // Popup
            // 
            this.Popup.BackColor = System.Drawing.Color.Transparent;
            this.Popup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Popup.Location = new System.Drawing.Point(0, 0);
            this.Popup.Margin = new System.Windows.Forms.Padding(0);
            this.Popup.Name = "Popup";
            this.Popup.Size = new System.Drawing.Size(150, 150);
            this.Popup.TabIndex = 2;
            // 
            // lblAnswerOne
            // 
            this.lblAnswerOne.BorderWidth = 1F;
            this.lblAnswerOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerOne.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerOne.ForeColor = System.Drawing.Color.White;
            blendAnswerOne.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerOne.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerOne.ForeColorBlend = blendAnswerOne;
            this.lblAnswerOne.Glow = 8;
            this.lblAnswerOne.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerOne.Location = new System.Drawing.Point(3, 0);
            this.lblAnswerOne.MouseOver = false;
            this.lblAnswerOne.Name = "lblAnswerOne";
            this.lblAnswerOne.PulseSpeed = 25;
            this.lblAnswerOne.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerOne.TabIndex = 0;
            this.lblAnswerOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerOne.Visible = false;
            // 
            // lblAnswerSeven
            // 
            this.lblAnswerSeven.BorderWidth = 1F;
            this.lblAnswerSeven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerSeven.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerSeven.ForeColor = System.Drawing.Color.White;
            blendAnswerSeven.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerSeven.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerSeven.ForeColorBlend = blendAnswerSeven;
            this.lblAnswerSeven.Glow = 8;
            this.lblAnswerSeven.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerSeven.Location = new System.Drawing.Point(78, 0);
            this.lblAnswerSeven.MouseOver = false;
            this.lblAnswerSeven.Name = "lblAnswerSeven";
            this.lblAnswerSeven.PulseSpeed = 25;
            this.lblAnswerSeven.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerSeven.TabIndex = 1;
            this.lblAnswerSeven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerSeven.Visible = false;
            // 
            // lblAnswerTwo
            // 
            this.lblAnswerTwo.BorderWidth = 1F;
            this.lblAnswerTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerTwo.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerTwo.ForeColor = System.Drawing.Color.White;
            blendAnswerTwo.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerTwo.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerTwo.ForeColorBlend = blendAnswerTwo;
            this.lblAnswerTwo.Glow = 8;
            this.lblAnswerTwo.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerTwo.Location = new System.Drawing.Point(3, 24);
            this.lblAnswerTwo.MouseOver = false;
            this.lblAnswerTwo.Name = "lblAnswerTwo";
            this.lblAnswerTwo.PulseSpeed = 25;
            this.lblAnswerTwo.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerTwo.TabIndex = 2;
            this.lblAnswerTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerTwo.Visible = false;
            // 
            // lblAnswerEight
            // 
            this.lblAnswerEight.BorderWidth = 1F;
            this.lblAnswerEight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerEight.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerEight.ForeColor = System.Drawing.Color.White;
            blendAnswerEight.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerEight.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerEight.ForeColorBlend = blendAnswerEight;
            this.lblAnswerEight.Glow = 8;
            this.lblAnswerEight.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerEight.Location = new System.Drawing.Point(78, 24);
            this.lblAnswerEight.MouseOver = false;
            this.lblAnswerEight.Name = "lblAnswerEight";
            this.lblAnswerEight.PulseSpeed = 25;
            this.lblAnswerEight.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerEight.TabIndex = 3;
            this.lblAnswerEight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerEight.Visible = false;
            // 
            // lblAnswerThree
            // 
            this.lblAnswerThree.BorderWidth = 1F;
            this.lblAnswerThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerThree.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerThree.ForeColor = System.Drawing.Color.White;
            blendAnswerThree.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerThree.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerThree.ForeColorBlend = blendAnswerThree;
            this.lblAnswerThree.Glow = 8;
            this.lblAnswerThree.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerThree.Location = new System.Drawing.Point(3, 48);
            this.lblAnswerThree.MouseOver = false;
            this.lblAnswerThree.Name = "lblAnswerThree";
            this.lblAnswerThree.PulseSpeed = 25;
            this.lblAnswerThree.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerThree.TabIndex = 4;
            this.lblAnswerThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerThree.Visible = false;
            // 
            // lblAnswerNine
            // 
            this.lblAnswerNine.BorderWidth = 1F;
            this.lblAnswerNine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerNine.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerNine.ForeColor = System.Drawing.Color.White;
            blendAnswerNine.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerNine.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerNine.ForeColorBlend = blendAnswerNine;
            this.lblAnswerNine.Glow = 8;
            this.lblAnswerNine.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerNine.Location = new System.Drawing.Point(78, 48);
            this.lblAnswerNine.MouseOver = false;
            this.lblAnswerNine.Name = "lblAnswerNine";
            this.lblAnswerNine.PulseSpeed = 25;
            this.lblAnswerNine.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerNine.TabIndex = 5;
            this.lblAnswerNine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerNine.Visible = false;
            // 
            // lblAnswerFour
            // 
            this.lblAnswerFour.BorderWidth = 1F;
            this.lblAnswerFour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerFour.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerFour.ForeColor = System.Drawing.Color.White;
            blendAnswerFour.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerFour.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerFour.ForeColorBlend = blendAnswerFour;
            this.lblAnswerFour.Glow = 8;
            this.lblAnswerFour.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerFour.Location = new System.Drawing.Point(3, 72);
            this.lblAnswerFour.MouseOver = false;
            this.lblAnswerFour.Name = "lblAnswerFour";
            this.lblAnswerFour.PulseSpeed = 25;
            this.lblAnswerFour.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerFour.TabIndex = 6;
            this.lblAnswerFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerFour.Visible = false;
            // 
            // lblAnswerTen
            // 
            this.lblAnswerTen.BorderWidth = 1F;
            this.lblAnswerTen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerTen.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerTen.ForeColor = System.Drawing.Color.White;
            blendAnswerTen.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerTen.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerTen.ForeColorBlend = blendAnswerTen;
            this.lblAnswerTen.Glow = 8;
            this.lblAnswerTen.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerTen.Location = new System.Drawing.Point(78, 72);
            this.lblAnswerTen.MouseOver = false;
            this.lblAnswerTen.Name = "lblAnswerTen";
            this.lblAnswerTen.PulseSpeed = 25;
            this.lblAnswerTen.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerTen.TabIndex = 7;
            this.lblAnswerTen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerTen.Visible = false;
            // 
            // lblAnswerFive
            // 
            this.lblAnswerFive.BorderWidth = 1F;
            this.lblAnswerFive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerFive.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerFive.ForeColor = System.Drawing.Color.White;
            blendAnswerFive.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerFive.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerFive.ForeColorBlend = blendAnswerFive;
            this.lblAnswerFive.Glow = 8;
            this.lblAnswerFive.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerFive.Location = new System.Drawing.Point(3, 96);
            this.lblAnswerFive.MouseOver = false;
            this.lblAnswerFive.Name = "lblAnswerFive";
            this.lblAnswerFive.PulseSpeed = 25;
            this.lblAnswerFive.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerFive.TabIndex = 8;
            this.lblAnswerFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerFive.Visible = false;
            // 
            // lblAnswerEleven
            // 
            this.lblAnswerEleven.BorderWidth = 1F;
            this.lblAnswerEleven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerEleven.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerEleven.ForeColor = System.Drawing.Color.White;
            blendAnswerEleven.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerEleven.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerEleven.ForeColorBlend = blendAnswerEleven;
            this.lblAnswerEleven.Glow = 8;
            this.lblAnswerEleven.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerEleven.Location = new System.Drawing.Point(78, 96);
            this.lblAnswerEleven.MouseOver = false;
            this.lblAnswerEleven.Name = "lblAnswerEleven";
            this.lblAnswerEleven.PulseSpeed = 25;
            this.lblAnswerEleven.Size = new System.Drawing.Size(69, 24);
            this.lblAnswerEleven.TabIndex = 9;
            this.lblAnswerEleven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerEleven.Visible = false;
            // 
            // lblAnswerSix
            // 
            this.lblAnswerSix.BorderWidth = 1F;
            this.lblAnswerSix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerSix.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerSix.ForeColor = System.Drawing.Color.White;
            blendAnswerSix.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerSix.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerSix.ForeColorBlend = blendAnswerSix;
            this.lblAnswerSix.Glow = 8;
            this.lblAnswerSix.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerSix.Location = new System.Drawing.Point(3, 120);
            this.lblAnswerSix.MouseOver = false;
            this.lblAnswerSix.Name = "lblAnswerSix";
            this.lblAnswerSix.PulseSpeed = 25;
            this.lblAnswerSix.Size = new System.Drawing.Size(69, 30);
            this.lblAnswerSix.TabIndex = 10;
            this.lblAnswerSix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerSix.Visible = false;
            // 
            // lblAnswerTwelve
            // 
            this.lblAnswerTwelve.BorderWidth = 1F;
            this.lblAnswerTwelve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerTwelve.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnswerTwelve.ForeColor = System.Drawing.Color.White;
            blendAnswerTwelve.iColor = new System.Drawing.Color[] {
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.RoyalBlue,
            System.Drawing.Color.Navy};
            blendAnswerTwelve.iPoint = new float[] {
            0F,
            0.5F,
            1F};
            this.lblAnswerTwelve.ForeColorBlend = blendAnswerTwelve;
            this.lblAnswerTwelve.Glow = 8;
            this.lblAnswerTwelve.GlowColor = System.Drawing.Color.Black;
            this.lblAnswerTwelve.Location = new System.Drawing.Point(78, 120);
            this.lblAnswerTwelve.MouseOver = false;
            this.lblAnswerTwelve.Name = "lblAnswerTwelve";
            this.lblAnswerTwelve.PulseSpeed = 25;
            this.lblAnswerTwelve.Size = new System.Drawing.Size(69, 30);
            this.lblAnswerTwelve.TabIndex = 11;
            this.lblAnswerTwelve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswerTwelve.Visible = false;
            // 
            // ucAnswers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpAnswers);
            this.Controls.Add(this.Popup);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucAnswers";
            this.tlpAnswers.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private ucPopup Popup;
        private GraphicsLib.GraphicsTable tlpAnswers;
        private gLabel.gLabel lblAnswerOne;
        private gLabel.gLabel lblAnswerSeven;
        private gLabel.gLabel lblAnswerTwo;
        private gLabel.gLabel lblAnswerEight;
        private gLabel.gLabel lblAnswerThree;
        private gLabel.gLabel lblAnswerNine;
        private gLabel.gLabel lblAnswerFour;
        private gLabel.gLabel lblAnswerTen;
        private gLabel.gLabel lblAnswerFive;
        private gLabel.gLabel lblAnswerEleven;
        private gLabel.gLabel lblAnswerSix;
        private gLabel.gLabel lblAnswerTwelve;
    }
}
