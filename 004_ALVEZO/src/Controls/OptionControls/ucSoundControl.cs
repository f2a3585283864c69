/*
 * Shows five volume sliders, each two-way bound to a saved setting, so moving a slider writes the
 * new level into the settings object at once. Releasing the mouse on a slider looks that slider up
 * in a table built by the constructor and plays its sound at the slider's current level. The table
 * has to be built after InitializeComponent, because its keys and lambdas capture the slider
 * instances that call creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls.OptionControls
{
    public class ucSoundControl : UserControl
    {
        #region Initial

        private Dictionary<TrackBar, Action> dctAction;

        private TableLayoutPanel tableLayoutPanel1;
        private gLabel.gLabel lblQuestionSound;
        private gLabel.gLabel lblBuzzInSound;
        private gLabel.gLabel lblCorrectSound;
        private gLabel.gLabel lblIncorrectSound;
        private gLabel.gLabel lblWinnersSound;
        private gLabel.gLabel lblVolumeLevels;
        private TrackBar tkbQuestionSoundLevel;
        private TrackBar tkbBuzzInSoundLevel;
        private TrackBar tkbCorrectSoundLevel;
        private TrackBar tkbIncorrectSoundLevel;
        private TrackBar tkbWinnersSoundLevel;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // WS_EX_COMPOSITED double-buffers painting of the whole child tree to cut flicker;
                // it is applied only when the OS major version is 6 or higher and FlickerFix is
                // false.
                if (Environment.OSVersion.Version.Major >= 6 &&
                    !Properties.Settings.Default.FlickerFix) cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED = 0x02000000
                return cp;
            }
        }

        private IContainer components = null;

        public ucSoundControl()
        {
            InitializeComponent();

            // OnPropertyChanged pushes every Value change into the setting immediately, not on
            // validation.
            tkbBuzzInSoundLevel.DataBindings.Add(new Binding("Value", Properties.Settings.Default, "BuzzInSoundLevel", true, DataSourceUpdateMode.OnPropertyChanged));
            tkbCorrectSoundLevel.DataBindings.Add(new Binding("Value", Properties.Settings.Default, "CorrectSoundLevel", true, DataSourceUpdateMode.OnPropertyChanged));
            tkbIncorrectSoundLevel.DataBindings.Add(new Binding("Value", Properties.Settings.Default, "IncorrectSoundLevel", true, DataSourceUpdateMode.OnPropertyChanged));
            tkbQuestionSoundLevel.DataBindings.Add(new Binding("Value", Properties.Settings.Default, "QuestionSoundLevel", true, DataSourceUpdateMode.OnPropertyChanged));
            tkbWinnersSoundLevel.DataBindings.Add(new Binding("Value", Properties.Settings.Default, "WinnerSoundLevel", true, DataSourceUpdateMode.OnPropertyChanged));

            // Each lambda reads Value when it is invoked, so the preview uses the level at mouse
            // release.
            dctAction = new Dictionary<TrackBar, Action>
            {
                { tkbBuzzInSoundLevel, () => Program.PlayBuzzInSound (tkbBuzzInSoundLevel.Value) },
                { tkbCorrectSoundLevel, () => Program.PlayCorrectSound (tkbCorrectSoundLevel.Value) },
                { tkbIncorrectSoundLevel, () => Program.PlayIncorrectSound (tkbIncorrectSoundLevel.Value) },
                { tkbQuestionSoundLevel, () => Program.PlayQuestionSound (tkbQuestionSoundLevel.Value) },
                { tkbWinnersSoundLevel, () => Program.PlayWinnerSound (tkbWinnersSoundLevel.Value) }
            };
        }

        #endregion Initial

        #region Events

        private void PreviewSound(object sender, MouseEventArgs e)
        {
            // Only these five sliders subscribe here, and each is a key, so the lookup resolves;
            // keyboard changes raise no MouseUp and play nothing.
            dctAction[(TrackBar)sender]();
        }

        #endregion Events

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid gives the heading the leftover height (150 - 5 × 21 = 45) and sets each
        /// slider's Maximum to 100, so levels run from 0 to 100.
        /// </summary>
        private void InitializeComponent()
        {
            gLabel.cBlendItems blendQuestionSound = new gLabel.cBlendItems();
            gLabel.cBlendItems blendBuzzInSound = new gLabel.cBlendItems();
            gLabel.cBlendItems blendCorrectSound = new gLabel.cBlendItems();
            gLabel.cBlendItems blendIncorrectSound = new gLabel.cBlendItems();
            gLabel.cBlendItems blendWinnersSound = new gLabel.cBlendItems();
            gLabel.cBlendItems blendVolumeLevels = new gLabel.cBlendItems();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblQuestionSound = new gLabel.gLabel();
            this.lblBuzzInSound = new gLabel.gLabel();
            this.lblCorrectSound = new gLabel.gLabel();
            this.lblIncorrectSound = new gLabel.gLabel();
            this.lblWinnersSound = new gLabel.gLabel();
            this.lblVolumeLevels = new gLabel.gLabel();
            this.tkbQuestionSoundLevel = new TrackBar();
            this.tkbBuzzInSoundLevel = new TrackBar();
            this.tkbCorrectSoundLevel = new TrackBar();
            this.tkbIncorrectSoundLevel = new TrackBar();
            this.tkbWinnersSoundLevel = new TrackBar();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.tkbQuestionSoundLevel)).BeginInit();
            ((ISupportInitialize)(this.tkbBuzzInSoundLevel)).BeginInit();
            ((ISupportInitialize)(this.tkbCorrectSoundLevel)).BeginInit();
            ((ISupportInitialize)(this.tkbIncorrectSoundLevel)).BeginInit();
            ((ISupportInitialize)(this.tkbWinnersSoundLevel)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblQuestionSound, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBuzzInSound, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCorrectSound, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblIncorrectSound, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWinnersSound, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblVolumeLevels, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tkbQuestionSoundLevel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tkbBuzzInSoundLevel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tkbCorrectSoundLevel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tkbIncorrectSoundLevel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tkbWinnersSoundLevel, 1, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
            this.tableLayoutPanel1.Size = new Size(324, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // lblQuestionSound
            //
            this.lblQuestionSound.BorderWidth = 1F;
            this.lblQuestionSound.Dock = DockStyle.Fill;
            this.lblQuestionSound.Font = new Font("Arial", 12F);
            this.lblQuestionSound.ForeColor = Color.White;
            blendQuestionSound.iColor = new Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
            blendQuestionSound.iPoint = new float[] { 0F, 0.5F, 1F };
            this.lblQuestionSound.ForeColorBlend = blendQuestionSound;
            this.lblQuestionSound.Glow = 8;
            this.lblQuestionSound.GlowColor = Color.Black;
            this.lblQuestionSound.Location = new Point(0, 45);
            this.lblQuestionSound.Margin = new Padding(0);
            this.lblQuestionSound.MouseOver = false;
            this.lblQuestionSound.Name = "lblQuestionSound";
            this.lblQuestionSound.PulseSpeed = 25;
            this.lblQuestionSound.Size = new Size(120, 21);
            this.lblQuestionSound.TabIndex = 0;
            this.lblQuestionSound.Text = "Question Sound";
            this.lblQuestionSound.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblBuzzInSound
            //
            this.lblBuzzInSound.BorderWidth = 1F;
            this.lblBuzzInSound.Dock = DockStyle.Fill;
            this.lblBuzzInSound.Font = new Font("Arial", 12F);
            this.lblBuzzInSound.ForeColor = Color.White;
            blendBuzzInSound.iColor = new Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
            blendBuzzInSound.iPoint = new float[] { 0F, 0.5F, 1F };
            this.lblBuzzInSound.ForeColorBlend = blendBuzzInSound;
            this.lblBuzzInSound.Glow = 8;
            this.lblBuzzInSound.GlowColor = Color.Black;
            this.lblBuzzInSound.Location = new Point(0, 66);
            this.lblBuzzInSound.Margin = new Padding(0);
            this.lblBuzzInSound.MouseOver = false;
            this.lblBuzzInSound.Name = "lblBuzzInSound";
            this.lblBuzzInSound.PulseSpeed = 25;
            this.lblBuzzInSound.Size = new Size(120, 21);
            this.lblBuzzInSound.TabIndex = 1;
            this.lblBuzzInSound.Text = "Buzz In Sound";
            this.lblBuzzInSound.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblCorrectSound
            //
            this.lblCorrectSound.BorderWidth = 1F;
            this.lblCorrectSound.Dock = DockStyle.Fill;
            this.lblCorrectSound.Font = new Font("Arial", 12F);
            this.lblCorrectSound.ForeColor = Color.White;
            blendCorrectSound.iColor = new Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
            blendCorrectSound.iPoint = new float[] { 0F, 0.5F, 1F };
            this.lblCorrectSound.ForeColorBlend = blendCorrectSound;
            this.lblCorrectSound.Glow = 8;
            this.lblCorrectSound.GlowColor = Color.Black;
            this.lblCorrectSound.Location = new Point(0, 87);
            this.lblCorrectSound.Margin = new Padding(0);
            this.lblCorrectSound.MouseOver = false;
            this.lblCorrectSound.Name = "lblCorrectSound";
            this.lblCorrectSound.PulseSpeed = 25;
            this.lblCorrectSound.Size = new Size(120, 21);
            this.lblCorrectSound.TabIndex = 2;
            this.lblCorrectSound.Text = "Correct Sound";
            this.lblCorrectSound.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblIncorrectSound
            //
            this.lblIncorrectSound.BorderWidth = 1F;
            this.lblIncorrectSound.Dock = DockStyle.Fill;
            this.lblIncorrectSound.Font = new Font("Arial", 12F);
            this.lblIncorrectSound.ForeColor = Color.White;
            blendIncorrectSound.iColor = new Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
            blendIncorrectSound.iPoint = new float[] { 0F, 0.5F, 1F };
            this.lblIncorrectSound.ForeColorBlend = blendIncorrectSound;
            this.lblIncorrectSound.Glow = 8;
            this.lblIncorrectSound.GlowColor = Color.Black;
            this.lblIncorrectSound.Location = new Point(0, 108);
            this.lblIncorrectSound.Margin = new Padding(0);
            this.lblIncorrectSound.MouseOver = false;
            this.lblIncorrectSound.Name = "lblIncorrectSound";
            this.lblIncorrectSound.PulseSpeed = 25;
            this.lblIncorrectSound.Size = new Size(120, 21);
            this.lblIncorrectSound.TabIndex = 3;
            this.lblIncorrectSound.Text = "Incorrect Sound";
            this.lblIncorrectSound.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblWinnersSound
            //
            this.lblWinnersSound.BorderWidth = 1F;
            this.lblWinnersSound.Dock = DockStyle.Fill;
            this.lblWinnersSound.Font = new Font("Arial", 12F);
            this.lblWinnersSound.ForeColor = Color.White;
            blendWinnersSound.iColor = new Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
            blendWinnersSound.iPoint = new float[] { 0F, 0.5F, 1F };
            this.lblWinnersSound.ForeColorBlend = blendWinnersSound;
            this.lblWinnersSound.Glow = 8;
            this.lblWinnersSound.GlowColor = Color.Black;
            this.lblWinnersSound.Location = new Point(0, 129);
            this.lblWinnersSound.Margin = new Padding(0);
            this.lblWinnersSound.MouseOver = false;
            this.lblWinnersSound.Name = "lblWinnersSound";
            this.lblWinnersSound.PulseSpeed = 25;
            this.lblWinnersSound.Size = new Size(120, 21);
            this.lblWinnersSound.TabIndex = 4;
            this.lblWinnersSound.Text = "Winners Sound";
            this.lblWinnersSound.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblVolumeLevels
            //
            this.lblVolumeLevels.BorderWidth = 1F;
            this.tableLayoutPanel1.SetColumnSpan(this.lblVolumeLevels, 2);
            this.lblVolumeLevels.Dock = DockStyle.Fill;
            this.lblVolumeLevels.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeLevels.ForeColor = Color.White;
            blendVolumeLevels.iColor = new Color[] { Color.AliceBlue, Color.RoyalBlue, Color.Navy };
            blendVolumeLevels.iPoint = new float[] { 0F, 0.5F, 1F };
            this.lblVolumeLevels.ForeColorBlend = blendVolumeLevels;
            this.lblVolumeLevels.Glow = 8;
            this.lblVolumeLevels.GlowColor = Color.Black;
            this.lblVolumeLevels.Location = new Point(3, 0);
            this.lblVolumeLevels.MouseOver = false;
            this.lblVolumeLevels.Name = "lblVolumeLevels";
            this.lblVolumeLevels.PulseSpeed = 25;
            this.lblVolumeLevels.Size = new Size(318, 45);
            this.lblVolumeLevels.TabIndex = 5;
            this.lblVolumeLevels.Text = "Volume Levels";
            this.lblVolumeLevels.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tkbQuestionSoundLevel
            //
            this.tkbQuestionSoundLevel.Dock = DockStyle.Fill;
            this.tkbQuestionSoundLevel.Location = new Point(120, 45);
            this.tkbQuestionSoundLevel.Margin = new Padding(0);
            this.tkbQuestionSoundLevel.Maximum = 100;
            this.tkbQuestionSoundLevel.Name = "tkbQuestionSoundLevel";
            this.tkbQuestionSoundLevel.Size = new Size(204, 21);
            this.tkbQuestionSoundLevel.TabIndex = 6;
            this.tkbQuestionSoundLevel.MouseUp += new MouseEventHandler(this.PreviewSound);
            //
            // tkbBuzzInSoundLevel
            //
            this.tkbBuzzInSoundLevel.Dock = DockStyle.Fill;
            this.tkbBuzzInSoundLevel.Location = new Point(120, 66);
            this.tkbBuzzInSoundLevel.Margin = new Padding(0);
            this.tkbBuzzInSoundLevel.Maximum = 100;
            this.tkbBuzzInSoundLevel.Name = "tkbBuzzInSoundLevel";
            this.tkbBuzzInSoundLevel.Size = new Size(204, 21);
            this.tkbBuzzInSoundLevel.TabIndex = 7;
            this.tkbBuzzInSoundLevel.MouseUp += new MouseEventHandler(this.PreviewSound);
            //
            // tkbCorrectSoundLevel
            //
            this.tkbCorrectSoundLevel.Dock = DockStyle.Fill;
            this.tkbCorrectSoundLevel.Location = new Point(120, 87);
            this.tkbCorrectSoundLevel.Margin = new Padding(0);
            this.tkbCorrectSoundLevel.Maximum = 100;
            this.tkbCorrectSoundLevel.Name = "tkbCorrectSoundLevel";
            this.tkbCorrectSoundLevel.Size = new Size(204, 21);
            this.tkbCorrectSoundLevel.TabIndex = 8;
            this.tkbCorrectSoundLevel.MouseUp += new MouseEventHandler(this.PreviewSound);
            //
            // tkbIncorrectSoundLevel
            //
            this.tkbIncorrectSoundLevel.Dock = DockStyle.Fill;
            this.tkbIncorrectSoundLevel.Location = new Point(120, 108);
            this.tkbIncorrectSoundLevel.Margin = new Padding(0);
            this.tkbIncorrectSoundLevel.Maximum = 100;
            this.tkbIncorrectSoundLevel.Name = "tkbIncorrectSoundLevel";
            this.tkbIncorrectSoundLevel.Size = new Size(204, 21);
            this.tkbIncorrectSoundLevel.TabIndex = 9;
            this.tkbIncorrectSoundLevel.MouseUp += new MouseEventHandler(this.PreviewSound);
            //
            // tkbWinnersSoundLevel
            //
            this.tkbWinnersSoundLevel.Dock = DockStyle.Fill;
            this.tkbWinnersSoundLevel.Location = new Point(120, 129);
            this.tkbWinnersSoundLevel.Margin = new Padding(0);
            this.tkbWinnersSoundLevel.Maximum = 100;
            this.tkbWinnersSoundLevel.Name = "tkbWinnersSoundLevel";
            this.tkbWinnersSoundLevel.Size = new Size(204, 21);
            this.tkbWinnersSoundLevel.TabIndex = 10;
            this.tkbWinnersSoundLevel.MouseUp += new MouseEventHandler(this.PreviewSound);
            //
            // ucSoundControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "ucSoundControl";
            this.Size = new Size(324, 150);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.tkbQuestionSoundLevel)).EndInit();
            ((ISupportInitialize)(this.tkbBuzzInSoundLevel)).EndInit();
            ((ISupportInitialize)(this.tkbCorrectSoundLevel)).EndInit();
            ((ISupportInitialize)(this.tkbIncorrectSoundLevel)).EndInit();
            ((ISupportInitialize)(this.tkbWinnersSoundLevel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
