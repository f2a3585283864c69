namespace ALVEZO.Controls.Pieces
{
    partial class ucFlashControls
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems2 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems3 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems4 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems5 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems6 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems7 = new gLabel.cBlendItems();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tkbOpacity = new System.Windows.Forms.TrackBar();
            this.tkbThickness = new System.Windows.Forms.TrackBar();
            this.lblTextBorderOpacity = new gLabel.gLabel();
            this.lblContrast = new gLabel.gLabel();
            this.tkbContrast = new System.Windows.Forms.TrackBar();
            this.lblBorderThickness = new gLabel.gLabel();
            this.pnlAnimationSettings = new System.Windows.Forms.Panel();
            this.tlpAnimationSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblFont = new gLabel.gLabel();
            this.lblTextPresentation = new gLabel.gLabel();
            this.lblBackground = new gLabel.gLabel();
            this.tipTkbValues = new System.Windows.Forms.ToolTip(this.components);
            this.lblInstructions = new gLabel.gLabel();
            this.cbxFonts = new CheckedComboBox(this.components);
            this.cbxPresentation = new CheckedComboBox(this.components);
            this.cbxBackground = new CheckedComboBox(this.components);
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbContrast)).BeginInit();
            this.pnlAnimationSettings.SuspendLayout();
            this.tlpAnimationSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.tkbOpacity, 1, 2);
            this.tlpMain.Controls.Add(this.tkbThickness, 1, 0);
            this.tlpMain.Controls.Add(this.lblTextBorderOpacity, 0, 2);
            this.tlpMain.Controls.Add(this.lblContrast, 0, 1);
            this.tlpMain.Controls.Add(this.tkbContrast, 1, 1);
            this.tlpMain.Controls.Add(this.lblBorderThickness, 0, 0);
            this.tlpMain.Controls.Add(this.pnlAnimationSettings, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMain.Size = new System.Drawing.Size(301, 360);
            this.tlpMain.TabIndex = 0;
            // 
            // tkbOpacity
            // 
            this.tkbOpacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbOpacity.Location = new System.Drawing.Point(150, 168);
            this.tkbOpacity.Margin = new System.Windows.Forms.Padding(0, 24, 0, 24);
            this.tkbOpacity.Maximum = 100;
            this.tkbOpacity.Name = "tkbOpacity";
            this.tkbOpacity.Size = new System.Drawing.Size(151, 24);
            this.tkbOpacity.TabIndex = 19;
            this.tipTkbValues.SetToolTip(this.tkbOpacity, "0.00");
            this.tkbOpacity.ValueChanged += new System.EventHandler(this.SetValue);
            // 
            // tkbThickness
            // 
            this.tkbThickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbThickness.Location = new System.Drawing.Point(150, 24);
            this.tkbThickness.Margin = new System.Windows.Forms.Padding(0, 24, 0, 24);
            this.tkbThickness.Maximum = 2550;
            this.tkbThickness.Name = "tkbThickness";
            this.tkbThickness.Size = new System.Drawing.Size(151, 24);
            this.tkbThickness.TabIndex = 20;
            this.tipTkbValues.SetToolTip(this.tkbThickness, "0.0");
            this.tkbThickness.ValueChanged += new System.EventHandler(this.SetValue);
            // 
            // lblTextBorderOpacity
            // 
            this.lblTextBorderOpacity.BorderWidth = 1F;
            this.lblTextBorderOpacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTextBorderOpacity.Font = new System.Drawing.Font("Arial", 12F);
            this.lblTextBorderOpacity.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblTextBorderOpacity.ForeColorBlend = cBlendItems1;
            this.lblTextBorderOpacity.Glow = 8;
            this.lblTextBorderOpacity.GlowColor = System.Drawing.Color.Black;
            this.lblTextBorderOpacity.Location = new System.Drawing.Point(3, 144);
            this.lblTextBorderOpacity.MouseOver = false;
            this.lblTextBorderOpacity.Name = "lblTextBorderOpacity";
            this.lblTextBorderOpacity.PulseSpeed = 25;
            this.lblTextBorderOpacity.Size = new System.Drawing.Size(144, 72);
            this.lblTextBorderOpacity.TabIndex = 21;
            this.lblTextBorderOpacity.Text = "Border Opacity";
            this.lblTextBorderOpacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblContrast
            // 
            this.lblContrast.BorderWidth = 1F;
            this.lblContrast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContrast.Font = new System.Drawing.Font("Arial", 12F);
            this.lblContrast.ForeColor = System.Drawing.Color.White;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblContrast.ForeColorBlend = cBlendItems2;
            this.lblContrast.Glow = 8;
            this.lblContrast.GlowColor = System.Drawing.Color.Black;
            this.lblContrast.Location = new System.Drawing.Point(3, 72);
            this.lblContrast.MouseOver = false;
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.PulseSpeed = 25;
            this.lblContrast.Size = new System.Drawing.Size(144, 72);
            this.lblContrast.TabIndex = 23;
            this.lblContrast.Text = "Border Contrast";
            this.lblContrast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tkbContrast
            // 
            this.tkbContrast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbContrast.Location = new System.Drawing.Point(150, 96);
            this.tkbContrast.Margin = new System.Windows.Forms.Padding(0, 24, 0, 24);
            this.tkbContrast.Maximum = 255;
            this.tkbContrast.Name = "tkbContrast";
            this.tkbContrast.Size = new System.Drawing.Size(151, 24);
            this.tkbContrast.TabIndex = 24;
            this.tipTkbValues.SetToolTip(this.tkbContrast, "0");
            this.tkbContrast.ValueChanged += new System.EventHandler(this.SetValue);
            // 
            // lblBorderThickness
            // 
            this.lblBorderThickness.BorderWidth = 1F;
            this.lblBorderThickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBorderThickness.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorderThickness.ForeColor = System.Drawing.Color.White;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems3.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblBorderThickness.ForeColorBlend = cBlendItems3;
            this.lblBorderThickness.Glow = 8;
            this.lblBorderThickness.GlowColor = System.Drawing.Color.Black;
            this.lblBorderThickness.Location = new System.Drawing.Point(3, 0);
            this.lblBorderThickness.MouseOver = false;
            this.lblBorderThickness.Name = "lblBorderThickness";
            this.lblBorderThickness.PulseSpeed = 25;
            this.lblBorderThickness.Size = new System.Drawing.Size(144, 72);
            this.lblBorderThickness.TabIndex = 22;
            this.lblBorderThickness.Text = "Border Thickness";
            this.lblBorderThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAnimationSettings
            // 
            this.pnlAnimationSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tlpMain.SetColumnSpan(this.pnlAnimationSettings, 2);
            this.pnlAnimationSettings.Controls.Add(this.tlpAnimationSettings);
            this.pnlAnimationSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAnimationSettings.Location = new System.Drawing.Point(3, 219);
            this.pnlAnimationSettings.Name = "pnlAnimationSettings";
            this.pnlAnimationSettings.Size = new System.Drawing.Size(295, 138);
            this.pnlAnimationSettings.TabIndex = 25;
            // 
            // tlpAnimationSettings
            // 
            this.tlpAnimationSettings.ColumnCount = 2;
            this.tlpAnimationSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAnimationSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAnimationSettings.Controls.Add(this.cbxFonts, 1, 1);
            this.tlpAnimationSettings.Controls.Add(this.lblFont, 0, 1);
            this.tlpAnimationSettings.Controls.Add(this.cbxPresentation, 1, 2);
            this.tlpAnimationSettings.Controls.Add(this.lblTextPresentation, 0, 2);
            this.tlpAnimationSettings.Controls.Add(this.lblBackground, 0, 3);
            this.tlpAnimationSettings.Controls.Add(this.cbxBackground, 1, 3);
            this.tlpAnimationSettings.Controls.Add(this.lblInstructions, 0, 0);
            this.tlpAnimationSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAnimationSettings.Location = new System.Drawing.Point(0, 0);
            this.tlpAnimationSettings.Name = "tlpAnimationSettings";
            this.tlpAnimationSettings.RowCount = 4;
            this.tlpAnimationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpAnimationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAnimationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAnimationSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpAnimationSettings.Size = new System.Drawing.Size(291, 134);
            this.tlpAnimationSettings.TabIndex = 0;
            // 
            // lblFont
            // 
            this.lblFont.BorderWidth = 1F;
            this.lblFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFont.Font = new System.Drawing.Font("Arial", 12F);
            this.lblFont.ForeColor = System.Drawing.Color.White;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems4.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblFont.ForeColorBlend = cBlendItems4;
            this.lblFont.Glow = 8;
            this.lblFont.GlowColor = System.Drawing.Color.Black;
            this.lblFont.Location = new System.Drawing.Point(0, 53);
            this.lblFont.Margin = new System.Windows.Forms.Padding(0);
            this.lblFont.MouseOver = false;
            this.lblFont.Name = "lblFont";
            this.lblFont.PulseSpeed = 25;
            this.lblFont.Size = new System.Drawing.Size(145, 21);
            this.lblFont.TabIndex = 32;
            this.lblFont.Text = "Font(s)";
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTextPresentation
            // 
            this.lblTextPresentation.BorderWidth = 1F;
            this.lblTextPresentation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTextPresentation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextPresentation.ForeColor = System.Drawing.Color.White;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems5.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblTextPresentation.ForeColorBlend = cBlendItems5;
            this.lblTextPresentation.Glow = 8;
            this.lblTextPresentation.GlowColor = System.Drawing.Color.Black;
            this.lblTextPresentation.Location = new System.Drawing.Point(0, 79);
            this.lblTextPresentation.Margin = new System.Windows.Forms.Padding(0);
            this.lblTextPresentation.MouseOver = false;
            this.lblTextPresentation.Name = "lblTextPresentation";
            this.lblTextPresentation.PulseSpeed = 25;
            this.lblTextPresentation.Size = new System.Drawing.Size(145, 21);
            this.lblTextPresentation.TabIndex = 30;
            this.lblTextPresentation.Text = "Presentation Style(s)";
            this.lblTextPresentation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBackground
            // 
            this.lblBackground.BorderWidth = 1F;
            this.lblBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBackground.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBackground.ForeColor = System.Drawing.Color.White;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems6.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblBackground.ForeColorBlend = cBlendItems6;
            this.lblBackground.Glow = 8;
            this.lblBackground.GlowColor = System.Drawing.Color.Black;
            this.lblBackground.Location = new System.Drawing.Point(0, 105);
            this.lblBackground.Margin = new System.Windows.Forms.Padding(0);
            this.lblBackground.MouseOver = false;
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.PulseSpeed = 25;
            this.lblBackground.Size = new System.Drawing.Size(145, 21);
            this.lblBackground.TabIndex = 31;
            this.lblBackground.Text = "Background(s)";
            this.lblBackground.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tipTkbValues
            // 
            this.tipTkbValues.IsBalloon = true;
            this.tipTkbValues.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipTkbValues.ToolTipTitle = "Value";
            // 
            // lblInstructions
            // 
            this.lblInstructions.BorderWidth = 1F;
            this.tlpAnimationSettings.SetColumnSpan(this.lblInstructions, 2);
            this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstructions.Font = new System.Drawing.Font("Arial", 12F);
            this.lblInstructions.ForeColor = System.Drawing.Color.White;
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems7.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblInstructions.ForeColorBlend = cBlendItems7;
            this.lblInstructions.Glow = 8;
            this.lblInstructions.GlowColor = System.Drawing.Color.Black;
            this.lblInstructions.Location = new System.Drawing.Point(3, 6);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblInstructions.MouseOver = false;
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.PulseSpeed = 25;
            this.lblInstructions.Size = new System.Drawing.Size(285, 41);
            this.lblInstructions.TabIndex = 36;
            this.lblInstructions.Text = "Click an arrow to open/close a menu.\r\n[DEL] clears all selections.\r\n[Shift + DEL] checks all selections.\r\n[ESC] reverts to previous selections.";
            this.lblInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxFonts
            // 
            this.cbxFonts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFonts.FormattingEnabled = true;
            this.cbxFonts.Location = new System.Drawing.Point(145, 53);
            this.cbxFonts.Margin = new System.Windows.Forms.Padding(0);
            this.cbxFonts.Name = "cbxFonts";
            this.cbxFonts.Size = new System.Drawing.Size(146, 21);
            this.cbxFonts.TabIndex = 35;
            // 
            // cbxPresentation
            // 
            this.cbxPresentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPresentation.FormattingEnabled = true;
            this.cbxPresentation.Location = new System.Drawing.Point(145, 79);
            this.cbxPresentation.Margin = new System.Windows.Forms.Padding(0);
            this.cbxPresentation.Name = "cbxPresentation";
            this.cbxPresentation.Size = new System.Drawing.Size(146, 21);
            this.cbxPresentation.TabIndex = 34;
            // 
            // cbxBackground
            // 
            this.cbxBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxBackground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBackground.FormattingEnabled = true;
            this.cbxBackground.Location = new System.Drawing.Point(145, 105);
            this.cbxBackground.Margin = new System.Windows.Forms.Padding(0);
            this.cbxBackground.Name = "cbxBackground";
            this.cbxBackground.Size = new System.Drawing.Size(146, 21);
            this.cbxBackground.TabIndex = 33;
            // 
            // ucFlashControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucFlashControls";
            this.Size = new System.Drawing.Size(301, 360);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkbContrast)).EndInit();
            this.pnlAnimationSettings.ResumeLayout(false);
            this.tlpAnimationSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TrackBar tkbOpacity;
        private System.Windows.Forms.TrackBar tkbThickness;
        private gLabel.gLabel lblTextBorderOpacity;
        private gLabel.gLabel lblContrast;
        private System.Windows.Forms.TrackBar tkbContrast;
        private gLabel.gLabel lblBorderThickness;
        private System.Windows.Forms.ToolTip tipTkbValues;
        private System.Windows.Forms.Panel pnlAnimationSettings;
        private System.Windows.Forms.TableLayoutPanel tlpAnimationSettings;
        private CheckedComboBox cbxFonts;
        private gLabel.gLabel lblFont;
        private CheckedComboBox cbxPresentation;
        private gLabel.gLabel lblTextPresentation;
        private gLabel.gLabel lblBackground;
        private CheckedComboBox cbxBackground;
        private gLabel.gLabel lblInstructions;
    }
}
