// Stand-in for the outside CommonExtensions.Tools.Form_Tools.ucFontComboBox control, which no
// package registry serves: a drop-down of the installed font families. Only the members this
// project calls are here.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CommonExtensions.Tools.Form_Tools
{
    /// <summary>
    /// A drop-down list of the installed font families.
    /// </summary>
    public class ucFontComboBox : ComboBox
    {
        private static readonly FontStyle[] Styles = { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic };

        public ucFontComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.AddRange(FontFamily.Families.Select(family => (object)family.Name).ToArray());
            if (Items.Count > 0) SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen family, or the generic sans serif one while none is chosen. Setting it
        /// selects the family of that name.
        /// </summary>
        public FontFamily SelectedFontFamily
        {
            get { return SelectedItem == null ? FontFamily.GenericSansSerif : new FontFamily((string)SelectedItem); }
            set
            {
                int index = Items.IndexOf(value.Name);
                if (index >= 0) SelectedIndex = index;
            }
        }

        /// <summary>
        /// The styles the chosen family supports; Regular when it reports none.
        /// </summary>
        public FontStyle[] AvailableStyles
        {
            get
            {
                FontFamily family = SelectedFontFamily;
                FontStyle[] styles = Styles.Where(family.IsStyleAvailable).ToArray();
                return styles.Length > 0 ? styles : new[] { FontStyle.Regular };
            }
        }
    }
}
