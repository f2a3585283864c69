/*
 * Shows one participant as a row tile. The constructor reads the id, name and score columns of a
 * participant row, and the name, score and answered properties write straight through to their
 * labels, so setting a property is all it takes to update the tile.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls
{
    /// <summary>
    /// A player's tile: name, score, and a mark once the player has answered.
    /// </summary>
    public class ucPlayer : UserControl
    {
        /// <summary>
        /// Convert.ToUInt32 and Convert.ToInt32 throw when participant_id or score is DBNull or not
        /// numeric, so the row must carry both.
        /// </summary>
        public ucPlayer(DataRow Participant)
        {
            InitializeComponent();
            ID = Convert.ToUInt32(Participant["participant_id"]);
            PlayerName = Participant["name"].ToString();
            PlayerScore = Convert.ToInt32(Participant["score"]);
        }

        public uint ID { get; private set; }

        public string PlayerName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        private int _PlayerScore;
        /// <summary>
        /// The score is kept as a number beside its label so Players can sort and filter tiles
        /// without parsing text.
        /// </summary>
        public int PlayerScore
        {
            get { return _PlayerScore; }
            set
            {
                _PlayerScore = value;
                lblScore.Text = value.ToString();
            }
        }

        private bool _HasAnswered;
        /// <summary>
        /// Shows a check mark beside the name while true.
        /// </summary>
        public bool HasAnswered
        {
            get { return _HasAnswered; }
            set
            {
                _HasAnswered = value;
                lblAnswered.Visible = value;
            }
        }

        #region Designer
        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private gLabel.gLabel lblAnswered;
        private gLabel.gLabel lblName;
        private gLabel.gLabel lblScore;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three columns: a 40-pixel check mark, the name taking all the width left over, and a
        /// 90-pixel score.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblAnswered = new gLabel.gLabel();
            this.lblName = new gLabel.gLabel();
            this.lblScore = new gLabel.gLabel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpMain.Controls.Add(this.lblAnswered, 0, 0);
            this.tlpMain.Controls.Add(this.lblName, 1, 0);
            this.tlpMain.Controls.Add(this.lblScore, 2, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lblAnswered
            // 
            this.lblAnswered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswered.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblAnswered.ForeColor = System.Drawing.Color.Lime;
            this.lblAnswered.Glow = 4;
            this.lblAnswered.Margin = new System.Windows.Forms.Padding(0);
            this.lblAnswered.Name = "lblAnswered";
            this.lblAnswered.Text = "\u2713";
            this.lblAnswered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnswered.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Glow = 4;
            this.lblName.Margin = new System.Windows.Forms.Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScore
            // 
            this.lblScore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScore.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblScore.ForeColor = System.Drawing.Color.Gold;
            this.lblScore.Glow = 4;
            this.lblScore.Margin = new System.Windows.Forms.Padding(0);
            this.lblScore.Name = "lblScore";
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucPlayer
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucPlayer";
            this.Size = new System.Drawing.Size(320, 50);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
