/*
 * Makes a set of ToolStripMenuItems behave like radio buttons. Each item's Tag holds its position,
 * clicking an item checks only that one, and the class then raises its own Click. Detach unhooks
 * the handlers and clears the tags, optionally disabling the items.
 */
using System;
using System.Windows.Forms;

namespace GtaToFps.Utils
{
	public class RadioMenuItem
	{
        private int _selectedIdx;
        public int SelectedIdx
        {
            get { return _selectedIdx; }
        }

        public event EventHandler Click;

        private ToolStripMenuItem[] _menuItems;

        public RadioMenuItem(ToolStripMenuItem[] menuItems)
        {
            this._menuItems = menuItems;

            int idx = 0;
            foreach (ToolStripMenuItem menuItem in menuItems)
            {
                menuItem.Click += new EventHandler(menuItem_Click);
                menuItem.Tag = idx;

                idx++;
            }

            // This runs before any subscriber can attach, so the first Click goes nowhere.
            SetChecked(0);
        }

        public RadioMenuItem(ToolStripMenuItem[] menuItems, int selectedIdx)
        {
            this._menuItems = menuItems;

            int idx = 0;
            foreach (ToolStripMenuItem menuItem in menuItems)
            {
                menuItem.Click += new EventHandler(menuItem_Click);
                menuItem.Tag = idx;
				// Only this overload enables the items, undoing what Detach(true) sets.
				menuItem.Enabled = true;

                idx++;
            }

            SetChecked(selectedIdx);
        }


        public void Detach(bool disable)
        {
            foreach (ToolStripMenuItem menuItem in _menuItems)
            {
                // A new delegate for the same method and target still removes the earlier
                // subscription, because delegates compare by target and method.
                menuItem.Click -= new EventHandler(menuItem_Click);
                menuItem.Tag = null;

                if (disable)
                {
                    menuItem.Enabled = false;
                }
            }
        }

        void SetChecked(int idx)
        {
            this._selectedIdx = idx;

            int i = 0;
            foreach (ToolStripMenuItem menuItem in _menuItems)
            {
                // With three items and idx 1, the checks become false, true, false.
                menuItem.Checked = (i == _selectedIdx);
                i++;
            }

            // Click carries null event arguments, so receivers get the choice from SelectedIdx.
            if (Click != null)
            {
                Click(this, null);
            }
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            SetChecked((int)menuItem.Tag);

        }
    }
}
