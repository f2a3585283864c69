/*
 * Lets the user edit text-border and animation preferences and preview choices in the hosting
 * options form. The constructor fills three checked combo boxes from fixed lists, loads the saved
 * settings into the trackbars and selections, and only then attaches the item-checked preview
 * handlers. Moving a trackbar calls SetValue, which scales the raw value into Opacity,
 * BorderThickness or Contrast; each setter raises PropertyChanged, and updateToolTip turns that
 * into new balloon text. UpdateSettings copies those properties and the combo box texts back into
 * Settings.Default.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ALVEZO.Forms;
using ALVEZO.Classes;
using ALVEZO.Properties;

namespace ALVEZO.Controls.Pieces
{
    public partial class ucFlashControls : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Turns on ws_ex_composited for faster repaint of Flasher window
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style is added only on OS major version 6 or later, and only while
                // the FlickerFix setting is false.
                CreateParams cp = base.CreateParams;
                if (System.Environment.OSVersion.Version.Major >= 6 && !Settings.Default.FlickerFix)
                    cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }


        /// <summary>
        /// Items must exist before saved selections are applied to them, and the handlers are
        /// attached last, so restoring saved selections never triggers a preview.
        /// </summary>
        public ucFlashControls()
        {
            {
                InitializeComponent();

                // Add each value to the combobox item list
                int iValue = 1;
                // Each background's value is its 1-based position in this list, from "1" for the
                // first entry to "30" for the last.
                List<string> BGList = new List<string>() { "Question", "Fog", "Pixelaic", "Auroric", "Snow", "Twinkling",
                    "Technotronic", "Technographic", "Biotechnic", "Technocrashic", "Cityscape", "Futurific", "Shatterlogic",
                    "Numeric", "Sphereic", "Pixosis", "Skyfalling", "Stargazing", "Nebulaic", "Sunspots", "Shattertronic",
                    "Communication", "Discographic", "Spacetronic", "Oceanic", "Crystalogic", "Pixelenvy", "Stars", "Hyperspace",
                    "Golden Pixels" };
                BGList.ForEach((Background) =>
                {
                    // The lambda captures iValue, so the post-increment carries over from one call
                    // to the next.
                    cbxBackground.Items.Add(new CCBoxItem(Background, (iValue++).ToString()));
                });

                // Add each value to the combobox item list
                for (int i = 1; i <= 30; i++)
                {
                    // Number 12 is skipped, so the list holds 29 entries and position no longer
                    // matches number after 11: index 11 holds "13". This is why the presentation
                    // handler previews the item's Value rather than its index.
                    if (i == 12) continue;
                    cbxPresentation.Items.Add(new CCBoxItem(i.ToString(), i.ToString()));
                }

                // Add each value to the combobox item list
                iValue = 1;
                // iValue was reset to 1 above, so font values are also 1-based positions.
                List<string> FontList = new List<string>();
                FontList.AddRange(new string[] { "A Charming Font Outline", "A Complete Mess", "Action Is, Shaded JL",
                    "Agency FB Bold", "Arial Bold", "Arial Bold Italic", "Arial Narrow", "Bertram LET Plain", "Blackadder ITC",
                    "Bodoni MT Bold", "BoobToob", "Book Antiqua Bold", "Calibri Bold", "Century Gothic Bold", "Century Schoolbook Bold",
                    "CHE LIVES!", "Cheesburger", "Cheri Liney", "Classical Garamond Bold ...", "Comic Sans MS Bold", "Consolas Bold",
                    "Courier New Bold", "Dodger", "Elephant", "Franklin Gothic Book", "Garamond Bold", "Gargoyles Normal", "Haettenschweiler",
                    "Impact", "Leonardo", "Oreos", "Oz Handicraft BT", "Planet Benson 2", "Preciosa", "Rockwell Bold", "Royal Acidbath", "Scramble",
                    "Screen", "Scruff LET Plain:1.0", "Sketchy", "Star Jedi", "Stoney Billy", "Tahoma", "Times New Roman Bold", "Trebuchet MS Bold",
                    "Twinkle", "Verdana Bold", "Vinque", "Vrinda" });
                FontList.ForEach((string Font) => {
                    cbxFonts.Items.Add(new CCBoxItem(Font, (iValue++).ToString()));
                });

                // Get our settings into the control
                tkbThickness.Value = (int)System.Math.Round(Settings.Default.FlashBorderSize * 10);
                // Thickness is stored as tenths and opacity as hundredths, so 1.5 becomes 15 and
                // 0.75 becomes 75. A value outside a trackbar's range (0–2550, 0–100, 0–255) makes
                // the Value setter throw. A changed Value raises ValueChanged, which runs SetValue
                // and seeds the properties.
                tkbOpacity.Value = (int)System.Math.Round(Settings.Default.FlashBorderOpacity * 100);
                tkbContrast.Value = Settings.Default.FlashBorderContrast;

                // Convert our settings string into a list of selections
                Settings.Default.FlashBackground.Split(new string[] { cbxBackground.SplitValue }, System.StringSplitOptions.RemoveEmptyEntries).ToList().
                    ForEach(y => cbxBackground.SetState(int.Parse(y), true));
                // Commit is called once, after all saved states are set.
                cbxBackground.Commit();

                // Convert our settings string into a list of selections
                Settings.Default.FlashFonts.Split(new string[] { cbxFonts.SplitValue }, System.StringSplitOptions.RemoveEmptyEntries).ToList().
                    ForEach(y => cbxFonts.SetState(int.Parse(y), true));
                cbxFonts.Commit();

                // Convert our settings string into a list of selections
                Settings.Default.FlashTextPresentation.Split(new string[] { cbxPresentation.SplitValue }, System.StringSplitOptions.RemoveEmptyEntries).ToList().
                    ForEach(y => cbxPresentation.SetState(int.Parse(y), true));
                cbxPresentation.Commit();
            }
            
            // Attach our handler to the newly added items
            cbxBackground.ItemChecked += new ItemCheckEventHandler(cbxBackground_ItemChecked);
            cbxFonts.ItemChecked += new ItemCheckEventHandler(cbxFonts_ItemChecked);
            cbxPresentation.ItemChecked += new ItemCheckEventHandler(cbxPresentation_ItemChecked);

            //Enable?
            tkbContrast.Enabled = tkbOpacity.Enabled = tkbThickness.Enabled = Settings.Default.ShowTextBorder;

            // Data bindings to enture the controls match the settings
            tkbContrast.DataBindings.Add(new Binding("Enabled", Settings.Default, "ShowTextBorder", true, DataSourceUpdateMode.Never) { ControlUpdateMode = ControlUpdateMode.OnPropertyChanged });
            tkbOpacity.DataBindings.Add(new Binding("Enabled", Settings.Default, "ShowTextBorder", true, DataSourceUpdateMode.Never) { ControlUpdateMode = ControlUpdateMode.OnPropertyChanged });
            tkbThickness.DataBindings.Add(new Binding("Enabled", Settings.Default, "ShowTextBorder", true, DataSourceUpdateMode.Never) { ControlUpdateMode = ControlUpdateMode.OnPropertyChanged });
            // Update tooltips when value changes
            this.PropertyChanged += new PropertyChangedEventHandler(updateToolTip);
        }

        /// <summary>
        /// Each tooltip uses its own format: opacity 0.376 becomes "37%" because the cast
        /// truncates, thickness 2.5 becomes "2.5", and contrast is a plain integer.
        /// </summary>
        private void updateToolTip(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Opacity")
                tipTkbValues.SetToolTip(tkbOpacity, $"{(int)(Opacity * 100)}%");
            else if (e.PropertyName == "BorderThickness")
                tipTkbValues.SetToolTip(tkbThickness, BorderThickness.ToString("0.0"));
            else if (e.PropertyName == "Contrast")
                tipTkbValues.SetToolTip(tkbContrast, Contrast.ToString());
        }

        #region Settings update methods

        /// <summary>
        /// Only newly checked items are previewed. The top-level control must be a frmOptions;
        /// otherwise the as-cast yields null and the call throws.
        /// </summary>
        private void cbxPresentation_ItemChecked(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
                (this.TopLevelControl as frmOptions).Preview.ShowPresentation(int.Parse((cbxPresentation.Items[e.Index] as CCBoxItem).Value));
        }

        private void cbxFonts_ItemChecked(object sender, ItemCheckEventArgs e)
        {
            // Fonts are previewed by the item's Name, not its numeric value.
            if (e.NewValue == CheckState.Checked)
                (this.TopLevelControl as frmOptions).Preview.ShowFont((cbxFonts.Items[e.Index] as CCBoxItem).Name);
        }

        private void cbxBackground_ItemChecked(object sender, ItemCheckEventArgs e)
        {
            // e.Index + 1 equals the item's Value, because background values are 1-based list
            // positions.
            if (e.NewValue == CheckState.Checked)
                (this.TopLevelControl as frmOptions).Preview.ShowBackground(e.Index + 1);
        }

        /// <summary>
        /// The signature matches an event handler so it can be subscribed to a move or resize
        /// event. It repositions the drop-down part of all three combo boxes.
        /// </summary>
        public void UpdateDropDownLocations(object sender, System.EventArgs e)
        {
            cbxBackground.UpdateChildPosition();
            cbxFonts.UpdateChildPosition();
            cbxPresentation.UpdateChildPosition();
        }

        #region Properties

        #region Opacity

        /// <summary>
        /// Holds the trackbar value divided by 100, from 0.00 to 1.00.
        /// </summary>
        private float _Opacity;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public float Opacity
        {
            get { return _Opacity; }
            set
            {
                _Opacity = value;
                OnPropertyChanged("Opacity");
            }
        }

        #endregion

        #region BorderThickness

        /// <summary>
        /// Holds the trackbar value divided by 10, from 0.0 to 255.0.
        /// </summary>
        private float _BorderThickness;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public float BorderThickness
        {
            get { return _BorderThickness; }
            set
            {
                _BorderThickness = value;
                OnPropertyChanged("BorderThickness");
            }
        }

        #endregion

        #region Contrast

        /// <summary>
        /// Holds the raw trackbar value, from 0 to 255.
        /// </summary>
        private int _Contrast;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public int Contrast
        {
            get { return _Contrast; }
            set
            {
                _Contrast = value;
                OnPropertyChanged("Contrast");
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when at least one handler is attached; updateToolTip is
        /// attached in the constructor.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        #endregion

        /// <summary>
        /// One handler serves all three trackbars and tells them apart by sender. For example,
        /// thickness 25 becomes 2.5, opacity 37 becomes 0.37, and contrast is copied unchanged.
        /// </summary>
        void SetValue(object sender, System.EventArgs e)
        {
            if (sender == this.tkbContrast)
                this.Contrast = this.tkbContrast.Value;
            else if (sender == this.tkbOpacity)
                this.Opacity = (float)(this.tkbOpacity.Value / 100.0);
            else if (sender == this.tkbThickness)
                this.BorderThickness = (float)(this.tkbThickness.Value / 10.0);
        }

        /// <summary>
        /// Writes the current property values and each combo box's Text into Settings.Default.
        /// Nothing here calls Save.
        /// </summary>
        public void UpdateSettings()
        {
            Settings.Default.FlashBorderContrast = Contrast;
            Settings.Default.FlashBorderOpacity = Opacity;
            Settings.Default.FlashBorderSize = BorderThickness;
            Settings.Default.FlashBackground = cbxBackground.Text;
            Settings.Default.FlashTextPresentation = cbxPresentation.Text;
            Settings.Default.FlashFonts = cbxFonts.Text;
        }

        #endregion
    }
}
