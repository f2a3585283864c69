namespace ALVEZO.Controls.OptionControls
{
    partial class ucStandardQuestionAppearance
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkAnimateQuestions = new ALVEZO.Controls.Pieces.ucGraphicCheckbox();
            this.FlashControls = new ALVEZO.Controls.Pieces.ucFlashControls();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.chkAnimateQuestions, 0, 0);
            this.tlpMain.Controls.Add(this.FlashControls, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(310, 333);
            this.tlpMain.TabIndex = 0;
            // 
            // chkAnimateQuestions
            // 
            this.chkAnimateQuestions.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.chkAnimateQuestions, 2);
            this.chkAnimateQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAnimateQuestions.Location = new System.Drawing.Point(0, 0);
            this.chkAnimateQuestions.Margin = new System.Windows.Forms.Padding(0);
            this.chkAnimateQuestions.Name = "chkAnimateQuestions";
            this.chkAnimateQuestions.Size = new System.Drawing.Size(310, 21);
            this.chkAnimateQuestions.TabIndex = 31;
            this.chkAnimateQuestions.Text = "Animate Non-Image Questions";
            // 
            // FlashControls
            // 
            this.FlashControls.BackColor = System.Drawing.Color.Transparent;
            this.FlashControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlashControls.Location = new System.Drawing.Point(0, 21);
            this.FlashControls.Margin = new System.Windows.Forms.Padding(0);
            this.FlashControls.Name = "FlashControls";
            this.FlashControls.Size = new System.Drawing.Size(310, 312);
            this.FlashControls.TabIndex = 18;
            // 
            // ucStandardQuestionAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucStandardQuestionAppearance";
            this.Size = new System.Drawing.Size(310, 333);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private ALVEZO.Controls.Pieces.ucFlashControls FlashControls;
        private ALVEZO.Controls.Pieces.ucGraphicCheckbox chkAnimateQuestions;
    }
}
