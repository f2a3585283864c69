namespace ALVEZO.Controls.Questions
{
    partial class ucBasicQuestion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBasicQuestion));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.Question = new ucQuestion();
            this.Answers = new ucAnswers();
            this.Image = new System.Windows.Forms.Panel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.Question, 0, 0);
            this.tlpMain.Controls.Add(this.Answers, 0, 2);
            this.tlpMain.Controls.Add(this.Image, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMain.Size = new System.Drawing.Size(150, 150);
            this.tlpMain.TabIndex = 0;
            // 
            // Question
            // 
            this.Question.BackColor = System.Drawing.Color.Transparent;
            this.Question.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Question.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Question.Location = new System.Drawing.Point(0, 0);
            this.Question.Margin = new System.Windows.Forms.Padding(0);
            this.Question.Name = "Question";
            this.Question.Size = new System.Drawing.Size(150, 30);
            this.Question.TabIndex = 0;
            // 
            // Answers
            // 
            this.Answers.BackColor = System.Drawing.Color.Transparent;
            this.Answers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Answers.BackgroundImage")));
            this.Answers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Answers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Answers.Location = new System.Drawing.Point(0, 120);
            this.Answers.Margin = new System.Windows.Forms.Padding(0);
            this.Answers.Name = "Answers";
            this.Answers.Size = new System.Drawing.Size(150, 30);
            this.Answers.TabIndex = 1;
            // 
            // Image
            // 
            this.Image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Image.Location = new System.Drawing.Point(0, 30);
            this.Image.Margin = new System.Windows.Forms.Padding(0);
            this.Image.Name = "Image";
            this.Image.Size = new System.Drawing.Size(150, 90);
            this.Image.TabIndex = 2;
            // 
            // ucBasicQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tlpMain);
            this.Name = "ucBasicQuestion";
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel Image;
        private ucQuestion Question;
        private ucAnswers Answers;
    }
}
