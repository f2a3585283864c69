using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALVEZO.Controls.Pieces
{
    /// <summary>
    /// An item of a CheckedComboBox: Name is shown, Value is what Text returns.
    /// </summary>
    public class CCBoxItem
    {
        public CCBoxItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// A combo box whose drop-down is a list of check boxes. Text is the checked items' Values
    /// joined by SplitValue. In the list, [DEL] clears all, [Shift + DEL] checks all and [ESC]
    /// reverts to the checks of the last Commit; closing the list commits it.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly Form dropDown;
        private readonly CheckedListBox list;
        private bool[] committed = new bool[0];

        public CheckedComboBox(IContainer container) : this()
        {
            container?.Add(this);
        }

        public CheckedComboBox()
        {
            list = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill, IntegralHeight = false };
            dropDown = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, TopMost = true };
            dropDown.Controls.Add(list);
            list.ItemCheck += (sender, e) => ItemChecked?.Invoke(this, e);
            list.KeyDown += ListKeyDown;
            dropDown.Deactivate += (sender, e) => CloseDropDown();
        }

        public string SplitValue { get; set; } = ", ";

        public event ItemCheckEventHandler ItemChecked;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new CheckedListBox.ObjectCollection Items => list.Items;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return string.Join(SplitValue, Enumerable.Range(0, list.Items.Count)
                    .Where(list.GetItemChecked).Select(i => ((CCBoxItem)list.Items[i]).Value));
            }
            set { }
        }

        /// <summary>
        /// Checks or clears the item whose Value is that number.
        /// </summary>
        public void SetState(int value, bool check)
        {
            for (int i = 0; i < list.Items.Count; i++)
                if (((CCBoxItem)list.Items[i]).Value == value.ToString())
                    list.SetItemChecked(i, check);
        }

        /// <summary>
        /// Makes the present checks the ones [ESC] reverts to, and shows them in the box.
        /// </summary>
        public void Commit()
        {
            committed = Enumerable.Range(0, list.Items.Count).Select(list.GetItemChecked).ToArray();
            base.Items.Clear();
            base.Items.Add(string.Join(SplitValue, list.CheckedItems.Cast<CCBoxItem>().Select(item => item.Name)));
            base.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps an open list under the box when the window moves.
        /// </summary>
        public void UpdateChildPosition()
        {
            if (dropDown.Visible)
                dropDown.Location = PointToScreen(new Point(0, Height));
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new Action(() =>
            {
                DroppedDown = false;
                if (dropDown.Visible)
                {
                    CloseDropDown();
                    return;
                }
                dropDown.Size = new Size(Math.Max(Width, 160), Math.Min(300, Math.Max(1, list.Items.Count) * list.ItemHeight + 8));
                dropDown.Location = PointToScreen(new Point(0, Height));
                dropDown.Show(FindForm());
                list.Focus();
            }));
        }

        private void CloseDropDown()
        {
            if (!dropDown.Visible) return;
            dropDown.Hide();
            Commit();
        }

        private void ListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, e.Shift);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, i < committed.Length && committed[i]);
                CloseDropDown();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
