namespace ALVEZO.Controls.OptionControls
{
    partial class ucGradientSettings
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
            this.components = new System.ComponentModel.Container();
            gLabel.cBlendItems resultBlend = new gLabel.cBlendItems();
            this.tlpGraphicControl = new System.Windows.Forms.TableLayoutPanel();
            this.pnlResult = new GraphicsLib.GraphicsPanel();
            this.lblResult = new gLabel.gLabel();
            this.BGType = new ALVEZO.Controls.Pieces.ucBGType();
            this.BGColors = new ALVEZO.Controls.Pieces.ucBGColors();
            this.tipGradient = new System.Windows.Forms.ToolTip(this.components);
            this.tlpGraphicControl.SuspendLayout();
            this.pnlResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGraphicControl
            // 
            this.tlpGraphicControl.BackColor = System.Drawing.Color.Transparent;
            this.tlpGraphicControl.ColumnCount = 2;
            this.tlpGraphicControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tlpGraphicControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGraphicControl.Controls.Add(this.pnlResult, 0, 1);
            this.tlpGraphicControl.Controls.Add(this.BGType, 0, 0);
            this.tlpGraphicControl.Controls.Add(this.BGColors, 1, 0);
            this.tlpGraphicControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGraphicControl.Location = new System.Drawing.Point(0, 0);
            this.tlpGraphicControl.Margin = new System.Windows.Forms.Padding(0);
            this.tlpGraphicControl.Name = "tlpGraphicControl";
            this.tlpGraphicControl.RowCount = 2;
            this.tlpGraphicControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpGraphicControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGraphicControl.Size = new System.Drawing.Size(240, 173);
            this.tlpGraphicControl.TabIndex = 0;
            // 
            // pnlResult
            // 
            this.pnlResult.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tlpGraphicControl.SetColumnSpan(this.pnlResult, 2);
            this.pnlResult.Controls.Add(this.lblResult);
            this.pnlResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResult.DrawStyle = ALVEZO.Properties.Settings.Default.BackgroundType;
            this.pnlResult.Location = new System.Drawing.Point(0, 118);
            this.pnlResult.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.PrimaryColor = ALVEZO.Properties.Settings.Default.BGPrimaryColor;
            this.pnlResult.SecondaryColor = ALVEZO.Properties.Settings.Default.BGSecondaryColor;
            this.pnlResult.Size = new System.Drawing.Size(240, 55);
            this.pnlResult.TabIndex = 7;
            // 
            // lblResult
            // 
            this.lblResult.BorderWidth = 1F;
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResult.Font = new System.Drawing.Font("Arial", 12F);
            this.lblResult.ForeColor = System.Drawing.Color.White;
            resultBlend.iColor = new System.Drawing.Color[] {
                System.Drawing.Color.AliceBlue,
                System.Drawing.Color.RoyalBlue,
                System.Drawing.Color.Navy};
            resultBlend.iPoint = new float[] {
                0F,
                0.5F,
                1F};
            this.lblResult.ForeColorBlend = resultBlend;
            this.lblResult.Glow = 8;
            this.lblResult.GlowColor = System.Drawing.Color.Black;
            this.lblResult.Location = new System.Drawing.Point(0, 0);
            this.lblResult.Margin = new System.Windows.Forms.Padding(0);
            this.lblResult.MouseOver = false;
            this.lblResult.Name = "lblResult";
            this.lblResult.PulseSpeed = 25;
            this.lblResult.Size = new System.Drawing.Size(240, 55);
            this.lblResult.TabIndex = 0;
            this.lblResult.Text = "Background";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BGType
            // 
            this.BGType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BGType.DrawStyle = GraphicsLib.DrawStyle.Picture;
            this.BGType.Location = new System.Drawing.Point(0, 0);
            this.BGType.Margin = new System.Windows.Forms.Padding(0);
            this.BGType.Name = "BGType";
            this.BGType.Size = new System.Drawing.Size(127, 118);
            this.BGType.TabIndex = 8;
            // 
            // BGColors
            // 
            this.BGColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BGColors.DrawStyle = GraphicsLib.DrawStyle.Picture;
            this.BGColors.Enabled = false;
            this.BGColors.Location = new System.Drawing.Point(127, 0);
            this.BGColors.Margin = new System.Windows.Forms.Padding(0);
            this.BGColors.Name = "BGColors";
            this.BGColors.Size = new System.Drawing.Size(113, 118);
            this.BGColors.TabIndex = 9;
            // 
            // ucGradientSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpGraphicControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucGradientSettings";
            this.Size = new System.Drawing.Size(240, 173);
            this.tlpGraphicControl.ResumeLayout(false);
            this.pnlResult.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpGraphicControl;
        private System.Windows.Forms.ToolTip tipGradient;
        private GraphicsLib.GraphicsPanel pnlResult;
        private gLabel.gLabel lblResult;
        private ALVEZO.Controls.Pieces.ucBGType BGType;
        private ALVEZO.Controls.Pieces.ucBGColors BGColors;
    }
}
