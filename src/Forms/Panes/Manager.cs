/*
 * Builds and owns the docking layout around the main render control. The constructor creates the
 * log, scenery, undo and IDE panes. It restores a saved layout from an XML file next to the
 * executable, or falls back to a default docking, and adds a checkable menu entry for each pane.
 * Clicking an entry hides or shows the pane stored in its Tag, and each time the menu opens the
 * check marks are reset from the panes' real visibility. The most recently constructed Manager is
 * exposed through the static Instance, and the typed properties cast the stored controls back to
 * their pane classes.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;

namespace GtaToFps.Forms.Panes
{
    public class Manager
    {
        private DockingManager _dockingManager;

        /// <summary>
        /// Null until a Manager constructor finishes, because it is assigned as that constructor's
        /// last step; a later construction replaces it.
        /// </summary>
        private static Manager _manager;

        private Form _form;
        private ToolStripMenuItem _menu;
        private StatusStrip _statusStrip;
        private Control _inner;

        /// <summary>
        /// Docking handles for the four panes; the typed properties below reach the pane controls
        /// through their Control.
        /// </summary>
        private Content _log;
        private Content _scenery;
        private Content _undo;
        private Content _ide;

        public static Manager Instance
        {
            get
            {
                return _manager;
            }
        }

        public StatusStrip StatusStrip
        {
            get
            {
                return _statusStrip;
            }
        }

        /// <summary>
        /// A direct cast, so it throws if the inner control passed to the constructor is not a
        /// RenderPane.
        /// </summary>
        public RenderPane Inner
        {
            get
            {
                return ((RenderPane)_inner);
            }
        }
       
        public LogPane Log
        {
            get
            {
                return ((LogPane)_log.Control);
            }
        }

        public SceneryPane Scenery
        {
            get
            {
                return ((SceneryPane)_scenery.Control);
            }
        }
        
        public IdePane Ide
        {
            get
            {
                return ((IdePane)_ide.Control);
            }
        }

        public UndoPane Undo
        {
            get
            {
                return ((UndoPane)_undo.Control);
            }
        }

        public Manager(Form form, ToolStripContainer container, ToolStripMenuItem menu, Control inner, Control outer, StatusStrip statusStrip)
        {
            _form = form;
            _menu = menu;
            _inner = inner;
            _statusStrip = statusStrip;

            _dockingManager = new DockingManager(container.ContentPanel, VisualStyle.IDE);
            _dockingManager.InnerControl = _inner;
            _dockingManager.OuterControl = outer;

            // SceneryPane gets this Manager directly, because Instance is not set yet while the
            // constructor runs.
            _log = _dockingManager.Contents.Add(new LogPane(statusStrip), "Log");
            _scenery = _dockingManager.Contents.Add(new SceneryPane(this), "All Scenery");
            _undo = _dockingManager.Contents.Add(new UndoPane(), "Undo");
            _ide = _dockingManager.Contents.Add(new IdePane(), "Ides");

            _log.UniqueName = "log_pane";
            _scenery.UniqueName = "all_models_pane";
            _undo.UniqueName = "undo_pane";
            _ide.UniqueName = "ide_pane";
                
            // If the layout file cannot be loaded, a default docking is used: scenery left, log
            // bottom, undo right. The IDE pane is not placed in this fallback.
            if (!LoadLayout())
            {
                _dockingManager.AddContentWithState(_scenery, State.DockLeft);
                _dockingManager.AddContentWithState(_log, State.DockBottom);
                _dockingManager.AddContentWithState(_undo, State.DockRight);
            }

            // Each entry is inserted at index 0, so the last one added ends up on top: scenery,
            // IDE, log, undo, then any items the menu already had.
            AddMenuOptionForControl(menu, _undo);
            AddMenuOptionForControl(menu, _log);
            AddMenuOptionForControl(menu, _ide);
            AddMenuOptionForControl(menu, _scenery);
            
            // The check marks start as true whether or not the pane is shown; this handler
            // corrects them before the menu is seen.
            _menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            
            _manager = this;
        }

        public void HideAllPanes()
        {
            _dockingManager.HideAllContents();
        }

        public void ShowAllPanes()
        {
            _dockingManager.ShowAllContents();
        }

        /// <summary>
        /// Any exception from reading the file, such as a missing or malformed layout, is swallowed
        /// and reported as false.
        /// </summary>
        public bool LoadLayout()
        {
            try
            {
                _dockingManager.LoadConfigFromFile(Application.StartupPath + "/gta_to_fps_layout.xml");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void SaveLayout()
        {
            _dockingManager.SaveConfigToFile(Application.StartupPath + "/gta_to_fps_layout.xml");
        }

        /// <summary>
        /// The Tag links the menu item to its pane so the click and opening handlers can find the
        /// Content without a lookup table.
        /// </summary>
        private void AddMenuOptionForControl(ToolStripMenuItem menu, Content content)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(content.Title);
            item.Tag = content;
            item.Checked = true;
            item.CheckOnClick = true;
            item.Click += new EventHandler(menuItem_Click);

            menu.DropDownItems.Insert(0, item);
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click is raised, so Checked already holds the state
        /// the user asked for: unchecked means hide.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            Content content = (Content)item.Tag;
            if (!item.Checked)
            {
                // Layout of the pane control is suspended around the hide call and resumed without
                // forcing a layout pass.
                content.Control.SuspendLayout();
                content.DockingManager.HideContent(content);
                content.Control.ResumeLayout(false);
            }
            else
            {
                content.DockingManager.ShowContent(content);
            }
        }

        private void menu_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;

            // Items whose Tag is not a Content, such as entries already in the menu, keep their
            // check state unchanged.
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    Content content = menuItem.Tag as Content;
                    if (content != null)
                    {
                        menuItem.Checked = content.Visible;
                    }
                }
            }
        }
    }
}
