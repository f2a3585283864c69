/*
 * Shows the end-of-game podium. It lists the first three entries of the given player list with
 * their scores, or shows a consolation message when the list is empty, then fronts itself and
 * plays the winner sound. The labels sit in a two-column table: the winner caption and name span
 * both columns, and second and third sit side by side below them. Their look comes from saved
 * settings at construction, and later from an object array in GetNewSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GraphicsLib;
using ALVEZO.Classes;
using Settings = ALVEZO.Properties.Settings;

namespace ALVEZO.Controls
{
    public class ucWinners : UserControl
    {
        /// <summary>
        /// Same style rule as the question control: the extended style bit is added on Windows 6
        /// and above only while FlickerFix is off.
        /// </summary>
        protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; if (Environment.OSVersion.Version.Major >= 6 && !Settings.Default.FlickerFix) { cp.ExStyle |= 0x02000000; } return cp; } }

        private List<string> Fonts;

        private Random RNG = new Random();

        public ucWinners()
        {
            InitializeComponent();

            tlpMain.BackgroundImage = Classes.Tools.GetImageFile("bottomimage.*");

            Fonts = new List<string> {
                "A Charming Font Outline",
                "A Complete Mess",
                "Action Is, Shaded JL",
                "Agency FB Bold",
                "Arial Bold",
                "Arial Bold Italic",
                "Arial Narrow",
                "Bertram LET Plain",
                "Blackadder ITC",
                "Bodoni MT Bold",
                "BoobToob",
                "Book Antiqua Bold",
                "Calibri Bold",
                "Century Gothic Bold",
                "Century Schoolbook Bold",
                "CHE LIVES!",
                "Cheesburger",
                "Cheri Liney",
                "Classical Garamond Bold Italic",
                "Comic Sans MS Bold",
                "Consolas Bold",
                "Courier New Bold",
                "Dodger",
                "Elephant",
                "Franklin Gothic Book",
                "Garamond Bold",
                "Gargoyles Normal",
                "Haettenschweiler",
                "Impact",
                "Leonardo",
                "Oreos",
                "Oz Handicraft BT",
                "Planet Benson 2",
                "Preciosa",
                "Rockwell Bold",
                "Royal Acidbath",
                "Scramble",
                "Screen",
                "Scruff LET Plain:1.0",
                "Sketchy",
                "Star Jedi",
                "Stoney Billy",
                "Tahoma",
                "Times New Roman Bold",
                "Trebuchet MS Bold",
                "Twinkle",
                "Verdana Bold",
                "Vinque",
                "Vrinda"
            };

            // Background and text styling is read from saved settings once, here; later changes
            // arrive only through GetNewSettings.
            tlpMain.DrawStyle = Settings.Default.BackgroundType;
            tlpMain.Angle = Settings.Default.BGGradientAngle;
            tlpMain.PrimaryColor = Settings.Default.BGPrimaryColor;
            tlpMain.SecondaryColor = Settings.Default.BGSecondaryColor;
            // Applies to every gLabel placed directly in the table, so all six labels share glow,
            // font and color.
            tlpMain.Controls.OfType<gLabel.gLabel>().ToList().ForEach(delegate (gLabel.gLabel label)
            {
                label.GlowState = Settings.Default.ShowTextBorder;
                label.Glow = Settings.Default.TextBorderSize;
                label.GlowColor = Settings.Default.TextBorderColor;
                label.Font = Settings.Default.TextFont;
                label.ForeColor = Settings.Default.TextForeColor;
            });
        }

        /// <summary>
        /// Players[0] is shown as the winner and entries 1 and 2 as second and third, in the order
        /// given; nothing is sorted here.
        /// </summary>
        public void ShowWinners(List<ucPlayer> Players)
        {
            if (Players.Count > 0)
            {
                Classes.Tools.SetFontSize(lblWinner);
                
                lblWinnerName.Text = $"{Players[0].PlayerName}: {Players[0].PlayerScore}";
                // Runs only after the name text is set, so it works on the final text.
                Classes.Tools.SetFontSize(lblWinnerName);

                // The two lower captions share one font here, and the two lower names share
                // another below, so each row stays even.
                Classes.Tools.UniformFont(new List<gLabel.gLabel>() { lblSecond, lblThird });
                // A list with fewer than three players makes the indexer throw. The catch blanks
                // both the caption and the name for that place, so with two players the third
                // place shows nothing.
                try
                {
                    lblSecondName.Text = $"{Players[1].PlayerName}: {Players[1].PlayerScore}";
                }
                catch (ArgumentOutOfRangeException)
                {
                    lblSecond.Text = "";
                    lblSecondName.Text = "";
                }
                try
                {
                    lblThirdName.Text = $"{Players[2].PlayerName}: {Players[2].PlayerScore}";
                }
                catch (ArgumentOutOfRangeException)
                {
                    lblThird.Text = "";
                    lblThirdName.Text = "";
                }
                // Runs after any blanking above, so an emptied label still takes part in the
                // shared sizing.
                Classes.Tools.UniformFont(new List<gLabel.gLabel>() { lblSecondName, lblThirdName });
            }
            else
            {
                lblWinner.Text = "No winners today,\n but you're all a winner\n in my book!";
                lblWinner.GlowState = true;
                lblWinner.GlowColor = Color.Black;
                lblWinner.Glow = 12;
                
                lblWinnerName.Visible = lblSecond.Visible = lblSecondName.Visible = lblThird.Visible = lblThirdName.Visible = false;

                // lblWinner already spans both columns; spanning three rows lets the message cover
                // rows 0 to 2 while the other labels are hidden.
                tlpMain.SetRowSpan(lblWinner, 3);
                Classes.Tools.SetFontSize(lblWinner);
            }
            // Fronting and the sound happen whether or not there were players.
            BringToFront();
            Program.PlayWinnerSound(Settings.Default.WinnerSoundLevel);
        }

        /// <summary>
        /// Expected array layout: 0 DrawStyle, 1 angle as float, 2 and 3 primary and secondary
        /// colors, 4 glow on/off as bool, 5 glow color, 6 glow size as int, 7 font, 8 text color.
        /// An element of another type makes its unboxing cast throw InvalidCastException.
        /// </summary>
        public void GetNewSettings(object[] properties)
        {
            tlpMain.DrawStyle = (DrawStyle)properties[0];
            tlpMain.Angle = (float)properties[1];
            tlpMain.PrimaryColor = (Color)properties[2];
            tlpMain.SecondaryColor = (Color)properties[3];
            tlpMain.Controls.OfType<gLabel.gLabel>().ToList().ForEach(delegate (gLabel.gLabel label)
            {
                label.GlowState = (bool)properties[4];
                label.GlowColor = (Color)properties[5];
                label.Glow = (int)properties[6];
                label.Font = (Font)properties[7];
                label.ForeColor = (Color)properties[8];
            });
            // Fonts are set one label at a time above, so all six labels are evened out afterwards
            // in one pass.
            Classes.Tools.UniformFont(tlpMain.Controls.OfType<gLabel.gLabel>().ToList());
        }

        #region Designer
        private IContainer components = null;
        /// <summary>
        /// Two equal columns, with rows taking a third, a third, a sixth and a sixth of the height,
        /// so the winner rows are twice as tall as the lower rows.
        /// </summary>
        private GraphicsTable tlpMain;
        private gLabel.gLabel lblWinner;
        private gLabel.gLabel lblSecond;
        private gLabel.gLabel lblThird;
        private gLabel.gLabel lblWinnerName;
        private gLabel.gLabel lblSecondName;
        private gLabel.gLabel lblThirdName;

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
            gLabel.cBlendItems cBlendItems = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems2 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems3 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems4 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems5 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems6 = new gLabel.cBlendItems();
            this.tlpMain = new GraphicsLib.GraphicsTable();
            this.lblWinner = new gLabel.gLabel();
            this.lblSecond = new gLabel.gLabel();
            this.lblThird = new gLabel.gLabel();
            this.lblWinnerName = new gLabel.gLabel();
            this.lblSecondName = new gLabel.gLabel();
            this.lblThirdName = new gLabel.gLabel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.lblWinner, 0, 0);
            this.tlpMain.Controls.Add(this.lblSecond, 0, 2);
            this.tlpMain.Controls.Add(this.lblThird, 1, 2);
            this.tlpMain.Controls.Add(this.lblWinnerName, 0, 1);
            this.tlpMain.Controls.Add(this.lblSecondName, 0, 3);
            this.tlpMain.Controls.Add(this.lblThirdName, 1, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(150, 150);
            this.tlpMain.TabIndex = 0;
            // 
            // lblWinner
            // 
            this.lblWinner.BorderWidth = 1F;
            this.tlpMain.SetColumnSpan(this.lblWinner, 2);
            this.lblWinner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWinner.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWinner.ForeColor = System.Drawing.Color.Gold;
            cBlendItems.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblWinner.ForeColorBlend = cBlendItems;
            this.lblWinner.Glow = 30;
            this.lblWinner.GlowColor = System.Drawing.Color.Purple;
            this.lblWinner.Location = new System.Drawing.Point(0, 0);
            this.lblWinner.Margin = new System.Windows.Forms.Padding(0);
            this.lblWinner.MouseOver = false;
            this.lblWinner.Name = "lblWinner";
            this.lblWinner.PulseSpeed = 50;
            this.lblWinner.Size = new System.Drawing.Size(150, 49);
            this.lblWinner.TabIndex = 0;
            this.lblWinner.Text = "WINNER: ";
            this.lblWinner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSecond
            // 
            this.lblSecond.BorderWidth = 1F;
            this.lblSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecond.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecond.ForeColor = System.Drawing.Color.Gold;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblSecond.ForeColorBlend = cBlendItems2;
            this.lblSecond.Glow = 30;
            this.lblSecond.GlowColor = System.Drawing.Color.Purple;
            this.lblSecond.Location = new System.Drawing.Point(0, 99);
            this.lblSecond.Margin = new System.Windows.Forms.Padding(0);
            this.lblSecond.MouseOver = false;
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.PulseSpeed = 50;
            this.lblSecond.Size = new System.Drawing.Size(75, 25);
            this.lblSecond.TabIndex = 1;
            this.lblSecond.Text = "2nd: ";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblThird
            // 
            this.lblThird.BorderWidth = 1F;
            this.lblThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThird.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThird.ForeColor = System.Drawing.Color.Gold;
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems3.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblThird.ForeColorBlend = cBlendItems3;
            this.lblThird.Glow = 30;
            this.lblThird.GlowColor = System.Drawing.Color.Purple;
            this.lblThird.Location = new System.Drawing.Point(75, 99);
            this.lblThird.Margin = new System.Windows.Forms.Padding(0);
            this.lblThird.MouseOver = false;
            this.lblThird.Name = "lblThird";
            this.lblThird.PulseSpeed = 50;
            this.lblThird.Size = new System.Drawing.Size(75, 25);
            this.lblThird.TabIndex = 2;
            this.lblThird.Text = "3rd:";
            this.lblThird.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWinnerName
            // 
            this.lblWinnerName.BorderWidth = 1F;
            this.tlpMain.SetColumnSpan(this.lblWinnerName, 2);
            this.lblWinnerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWinnerName.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWinnerName.ForeColor = System.Drawing.Color.Gold;
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems4.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblWinnerName.ForeColorBlend = cBlendItems4;
            this.lblWinnerName.Glow = 30;
            this.lblWinnerName.GlowColor = System.Drawing.Color.Purple;
            this.lblWinnerName.Location = new System.Drawing.Point(0, 49);
            this.lblWinnerName.Margin = new System.Windows.Forms.Padding(0);
            this.lblWinnerName.MouseOver = false;
            this.lblWinnerName.Name = "lblWinnerName";
            this.lblWinnerName.PulseSpeed = 50;
            this.lblWinnerName.Size = new System.Drawing.Size(150, 50);
            this.lblWinnerName.TabIndex = 3;
            this.lblWinnerName.Text = "Player";
            this.lblWinnerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSecondName
            // 
            this.lblSecondName.BorderWidth = 1F;
            this.lblSecondName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecondName.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecondName.ForeColor = System.Drawing.Color.Gold;
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems5.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblSecondName.ForeColorBlend = cBlendItems5;
            this.lblSecondName.Glow = 30;
            this.lblSecondName.GlowColor = System.Drawing.Color.Purple;
            this.lblSecondName.Location = new System.Drawing.Point(0, 124);
            this.lblSecondName.Margin = new System.Windows.Forms.Padding(0);
            this.lblSecondName.MouseOver = false;
            this.lblSecondName.Name = "lblSecondName";
            this.lblSecondName.PulseSpeed = 50;
            this.lblSecondName.Size = new System.Drawing.Size(75, 26);
            this.lblSecondName.TabIndex = 4;
            this.lblSecondName.Text = "Player";
            this.lblSecondName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblThirdName
            // 
            this.lblThirdName.BorderWidth = 1F;
            this.lblThirdName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblThirdName.Font = new System.Drawing.Font("Impact", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThirdName.ForeColor = System.Drawing.Color.Gold;
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems6.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblThirdName.ForeColorBlend = cBlendItems6;
            this.lblThirdName.Glow = 30;
            this.lblThirdName.GlowColor = System.Drawing.Color.Purple;
            this.lblThirdName.Location = new System.Drawing.Point(75, 124);
            this.lblThirdName.Margin = new System.Windows.Forms.Padding(0);
            this.lblThirdName.MouseOver = false;
            this.lblThirdName.Name = "lblThirdName";
            this.lblThirdName.PulseSpeed = 50;
            this.lblThirdName.Size = new System.Drawing.Size(75, 26);
            this.lblThirdName.TabIndex = 5;
            this.lblThirdName.Text = "Player";
            this.lblThirdName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucWinners
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "ucWinners";
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
