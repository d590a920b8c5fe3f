/*
 * Shows a fixed tool window listing known bugs and to-do items; on load it expands every node and
 * selects the first root, "Bugs".
 */
using System;
using System.Windows.Forms;

namespace GtaToFps.Forms
{
    public partial class BugsForm : Form 
    {
        public BugsForm()
        {
            InitializeComponent();
        }

        private void BugsForm_Load(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
            treeView1.SelectedNode = treeView1.Nodes[0];
        }
    }
}
