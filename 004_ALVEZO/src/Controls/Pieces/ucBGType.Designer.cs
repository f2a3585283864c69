namespace ALVEZO.Controls.Pieces
{
    partial class ucBGType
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
            this.gbxBGType = new System.Windows.Forms.GroupBox();
            this.tlpBackgroundStyle = new System.Windows.Forms.TableLayoutPanel();
            this.tkbGradientAngle = new System.Windows.Forms.TrackBar();
            this.rbnImage = new ucGraphicRadioButton();
            this.rbnSolid = new ucGraphicRadioButton();
            this.rbnGradient = new ucGraphicRadioButton();
            this.gbxBGType.SuspendLayout();
            this.tlpBackgroundStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbGradientAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxBGType
            // 
            this.gbxBGType.Controls.Add(this.tlpBackgroundStyle);
            this.gbxBGType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxBGType.Location = new System.Drawing.Point(0, 0);
            this.gbxBGType.Margin = new System.Windows.Forms.Padding(0);
            this.gbxBGType.Name = "gbxBGType";
            this.gbxBGType.Padding = new System.Windows.Forms.Padding(0);
            this.gbxBGType.Size = new System.Drawing.Size(150, 101);
            this.gbxBGType.TabIndex = 6;
            this.gbxBGType.TabStop = false;
            this.gbxBGType.Text = "Background Type";
            // 
            // tlpBackgroundStyle
            // 
            this.tlpBackgroundStyle.ColumnCount = 1;
            this.tlpBackgroundStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackgroundStyle.Controls.Add(this.tkbGradientAngle, 0, 3);
            this.tlpBackgroundStyle.Controls.Add(this.rbnImage, 0, 0);
            this.tlpBackgroundStyle.Controls.Add(this.rbnSolid, 0, 1);
            this.tlpBackgroundStyle.Controls.Add(this.rbnGradient, 0, 2);
            this.tlpBackgroundStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackgroundStyle.Location = new System.Drawing.Point(0, 13);
            this.tlpBackgroundStyle.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBackgroundStyle.Name = "tlpBackgroundStyle";
            this.tlpBackgroundStyle.RowCount = 4;
            this.tlpBackgroundStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpBackgroundStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpBackgroundStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBackgroundStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBackgroundStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBackgroundStyle.Size = new System.Drawing.Size(150, 88);
            this.tlpBackgroundStyle.TabIndex = 1;
            // 
            // tkbGradientAngle
            // 
            this.tkbGradientAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tkbGradientAngle.Enabled = false;
            this.tkbGradientAngle.Location = new System.Drawing.Point(0, 62);
            this.tkbGradientAngle.Margin = new System.Windows.Forms.Padding(0);
            this.tkbGradientAngle.Maximum = 7;
            this.tkbGradientAngle.Name = "tkbGradientAngle";
            this.tkbGradientAngle.Size = new System.Drawing.Size(150, 26);
            this.tkbGradientAngle.TabIndex = 6;
            // 
            // rbnImage
            // 
            this.rbnImage.BackColor = System.Drawing.Color.Transparent;
            this.rbnImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnImage.Location = new System.Drawing.Point(0, 0);
            this.rbnImage.Margin = new System.Windows.Forms.Padding(0);
            this.rbnImage.Name = "rbnImage";
            this.rbnImage.Size = new System.Drawing.Size(150, 21);
            this.rbnImage.TabIndex = 7;
            this.rbnImage.Tag = "4";
            this.rbnImage.Text = "Picture";
            // 
            // rbnSolid
            // 
            this.rbnSolid.BackColor = System.Drawing.Color.Transparent;
            this.rbnSolid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnSolid.Location = new System.Drawing.Point(0, 21);
            this.rbnSolid.Margin = new System.Windows.Forms.Padding(0);
            this.rbnSolid.Name = "rbnSolid";
            this.rbnSolid.Size = new System.Drawing.Size(150, 21);
            this.rbnSolid.TabIndex = 8;
            this.rbnSolid.Tag = "1";
            this.rbnSolid.Text = "Solid";
            // 
            // rbnGradient
            // 
            this.rbnGradient.BackColor = System.Drawing.Color.Transparent;
            this.rbnGradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnGradient.Location = new System.Drawing.Point(0, 42);
            this.rbnGradient.Margin = new System.Windows.Forms.Padding(0);
            this.rbnGradient.Name = "rbnGradient";
            this.rbnGradient.Size = new System.Drawing.Size(150, 20);
            this.rbnGradient.TabIndex = 9;
            this.rbnGradient.Tag = "2";
            this.rbnGradient.Text = "Gradient";
            // 
            // ucBGType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxBGType);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucBGType";
            this.Size = new System.Drawing.Size(150, 101);
            this.gbxBGType.ResumeLayout(false);
            this.tlpBackgroundStyle.ResumeLayout(false);
            this.tlpBackgroundStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbGradientAngle)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxBGType;
        private System.Windows.Forms.TableLayoutPanel tlpBackgroundStyle;
        private System.Windows.Forms.TrackBar tkbGradientAngle;
        private ucGraphicRadioButton rbnImage;
        private ucGraphicRadioButton rbnSolid;
        private ucGraphicRadioButton rbnGradient;
    }
}
