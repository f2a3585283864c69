/*
 * Presents a font-family picker beside three toggle buttons for bold, italic and underline, and
 * exposes the combined choice through the Font property. Each toggle flips its own flag in a
 * running style value, looked up through the map built in the constructor. The Font getter reads
 * that value together with the selected family.
 */
using CommonExtensions.Tools.Form_Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace ALVEZO.Controls.Pieces
{
    public class ucFontControl : UserControl
    {
        /// <summary>
        /// Maps each toggle back to the single style flag it controls.
        /// </summary>
        private Dictionary<ucGraphicCheckbox, FontStyle> dctFontStyle;
        private TableLayoutPanel tlpFontSettings;
        private ucFontComboBox cbxFonts;
        private ucGraphicCheckbox chkBold;
        private ucGraphicCheckbox chkItalic;
        private ucGraphicCheckbox chkUnderline;
        private IContainer components = null;
        /// <summary>
        /// Adds WS_EX_COMPOSITED (double-buffered child painting) on Windows major version 6 and
        /// later, unless the FlickerFix setting is on.
        /// </summary>
        protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix) cp.ExStyle |= 0x02000000; return cp; } }

        FontStyle _Style = FontStyle.Regular;

        public ucFontControl()
        {
            InitializeComponent();
            dctFontStyle = new Dictionary<ucGraphicCheckbox, FontStyle>()
            {
                { chkBold, FontStyle.Bold }, 
                { chkItalic, FontStyle.Italic }, 
                { chkUnderline, FontStyle.Underline }
            };
            chkBold.Label.Font = new Font(chkBold.Label.Font, FontStyle.Bold);
            // Each label is rebuilt from the bold label's font, and its own style replaces the old
            // one, so this label shows italic only.
            chkItalic.Label.Font = new Font(chkBold.Label.Font, FontStyle.Italic);
            chkUnderline.Label.Font = new Font(chkBold.Label.Font, FontStyle.Underline);
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true)]
        public Font Font
        {
            get
            {
                // Returned fonts are always 36 points. When the family lacks the chosen style, the
                // first style the combo box reports is used instead.
                if (cbxFonts.SelectedFontFamily.IsStyleAvailable(_Style))
                    return new Font(cbxFonts.SelectedFontFamily, 36, _Style);
                else
                    return new Font(cbxFonts.SelectedFontFamily, 36, cbxFonts.AvailableStyles[0]);

            }
            set
            {
                cbxFonts.SelectedFontFamily = value.FontFamily;
                chkBold.Button.Checked = value.Style.HasFlag(FontStyle.Bold);
                chkItalic.Button.Checked = value.Style.HasFlag(FontStyle.Italic);
                chkUnderline.Button.Checked = value.Style.HasFlag(FontStyle.Underline);
            }
        }

        void SetFontStyle(object sender, EventArgs e)
        { _Style ^= dctFontStyle[tlpFontSettings.Controls.OfType<ucGraphicCheckbox>().First(x => x.Button == sender)]; }

        void SetFontFamily(object sender, EventArgs e)
        {  }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            tlpFontSettings = new TableLayoutPanel();
            cbxFonts = new ucFontComboBox();
            chkBold = new ucGraphicCheckbox();
            chkItalic = new ucGraphicCheckbox();
            chkUnderline = new ucGraphicCheckbox();
            tlpFontSettings.SuspendLayout();
            SuspendLayout();
            tlpFontSettings.BackColor = Color.Transparent;
            tlpFontSettings.ColumnCount = 4;
            tlpFontSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFontSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42F));
            tlpFontSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42F));
            tlpFontSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42F));
            tlpFontSettings.Controls.Add(cbxFonts, 0, 0);
            tlpFontSettings.Controls.Add(chkBold, 1, 0);
            tlpFontSettings.Controls.Add(chkItalic, 2, 0);
            tlpFontSettings.Controls.Add(chkUnderline, 3, 0);
            tlpFontSettings.Dock = DockStyle.Fill;
            tlpFontSettings.Location = new Point(0, 0);
            tlpFontSettings.Margin = new Padding(0);
            tlpFontSettings.Name = "tlpFontSettings";
            tlpFontSettings.RowCount = 1;
            tlpFontSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tlpFontSettings.Size = new Size(229, 22);
            tlpFontSettings.TabIndex = 1;
            cbxFonts.Dock = DockStyle.Fill;
            cbxFonts.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbxFonts.Location = new Point(0, 0);
            cbxFonts.Margin = new Padding(0);
            cbxFonts.Name = "cbxFonts";
            cbxFonts.Size = new Size(103, 22);
            cbxFonts.TabIndex = 0;
            chkBold.BackColor = Color.Transparent;
            chkBold.Dock = DockStyle.Fill;
            chkBold.Location = new Point(103, 0);
            chkBold.Margin = new Padding(0);
            chkBold.Name = "chkBold";
            chkBold.Size = new Size(42, 22);
            chkBold.TabIndex = 1;
            chkBold.Text = "B";
            chkBold.CheckedChanged += new EventHandler(SetFontStyle);
            chkItalic.BackColor = Color.Transparent;
            chkItalic.Dock = DockStyle.Fill;
            chkItalic.Location = new Point(145, 0);
            chkItalic.Margin = new Padding(0);
            chkItalic.Name = "chkItalic";
            chkItalic.Size = new Size(42, 22);
            chkItalic.TabIndex = 2;
            chkItalic.Text = "I";
            chkItalic.CheckedChanged += new EventHandler(SetFontStyle);
            chkUnderline.BackColor = Color.Transparent;
            chkUnderline.Dock = DockStyle.Fill;
            chkUnderline.Location = new Point(187, 0);
            chkUnderline.Margin = new Padding(0);
            chkUnderline.Name = "chkUnderline";
            chkUnderline.Size = new Size(42, 22);
            chkUnderline.TabIndex = 3;
            chkUnderline.Text = "U";
            chkUnderline.CheckedChanged += new EventHandler(SetFontStyle);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(tlpFontSettings);
            Margin = new Padding(0);
            Name = "ucFontControl";
            Size = new Size(229, 22);
            tlpFontSettings.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
