// Stand-in for the DotNetMagic docking library (Crownwood.DotNetMagic), which is commercial and not
// served here. A small Windows Forms replacement with only what the program calls: panes docked to
// the left, right or bottom of a container, each under its title and beside a splitter, around an
// inner control that fills the rest; panes are shown and hidden, and the layout (which panes show,
// where and how large) is saved to and loaded from an XML file.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Crownwood.DotNetMagic.Common
{
    public enum VisualStyle
    {
        IDE,
    }
}

namespace Crownwood.DotNetMagic.Docking
{
    using Crownwood.DotNetMagic.Common;

    /// <summary>
    /// Where a pane is docked.
    /// </summary>
    public enum State
    {
        DockLeft,
        DockRight,
        DockBottom,
    }

    /// <summary>
    /// One pane: a control with a title, placed by its DockingManager.
    /// </summary>
    public class Content
    {
        private DockingManager _dockingManager;
        private Control _control;
        private string _title;

        /// <summary>
        /// The panel that holds the title and the control once the pane is placed, and the
        /// splitter beside it.
        /// </summary>
        internal Panel Host;
        internal Splitter Splitter;
        internal State State;
        internal bool Shown;

        public string UniqueName;

        internal Content(DockingManager dockingManager, Control control, string title)
        {
            _dockingManager = dockingManager;
            _control = control;
            _title = title;
            UniqueName = title;
        }

        public string Title { get { return _title; } }
        public Control Control { get { return _control; } }
        public DockingManager DockingManager { get { return _dockingManager; } }

        public bool Visible
        {
            get { return Shown; }
        }
    }

    public class ContentCollection : CollectionBase
    {
        private DockingManager _dockingManager;

        internal ContentCollection(DockingManager dockingManager)
        {
            _dockingManager = dockingManager;
        }

        public Content Add(Control control, string title)
        {
            Content content = new Content(_dockingManager, control, title);
            List.Add(content);
            return content;
        }

        internal Content Find(string uniqueName)
        {
            foreach (Content content in List)
            {
                if (content.UniqueName == uniqueName)
                {
                    return content;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Docks panes inside a container around the inner control.
    /// </summary>
    public class DockingManager
    {
        private Control _container;
        private Control _innerControl;
        private ContentCollection _contents;

        public Control OuterControl;

        public DockingManager(Control container, VisualStyle visualStyle)
        {
            _container = container;
            _contents = new ContentCollection(this);
        }

        public ContentCollection Contents { get { return _contents; } }

        /// <summary>
        /// The control that fills the space the panes leave.
        /// </summary>
        public Control InnerControl
        {
            get { return _innerControl; }
            set
            {
                _innerControl = value;
                _innerControl.Dock = DockStyle.Fill;
                _container.Controls.Add(_innerControl);
                KeepInnerInside();
            }
        }

        /// <summary>
        /// Places the pane at the given side and shows it.
        /// </summary>
        public void AddContentWithState(Content content, State state)
        {
            if (content.Host == null)
            {
                content.Host = new Panel();
                Label title = new Label();
                title.Text = content.Title;
                title.Dock = DockStyle.Top;
                title.Height = 18;
                title.TextAlign = ContentAlignment.MiddleLeft;
                title.BackColor = SystemColors.ActiveCaption;
                title.ForeColor = SystemColors.ActiveCaptionText;
                content.Control.Dock = DockStyle.Fill;
                content.Host.Controls.Add(content.Control);
                content.Host.Controls.Add(title);
                content.Splitter = new Splitter();
                content.Host.Size = new Size(200, 150);
            }

            content.State = state;
            content.Host.Dock = content.Splitter.Dock = ToDockStyle(state);
            // Docking goes from the last child to the first, so the host is added after its
            // splitter to lie just outside it.
            _container.Controls.Remove(content.Splitter);
            _container.Controls.Remove(content.Host);
            _container.Controls.Add(content.Splitter);
            _container.Controls.Add(content.Host);
            SetVisible(content, true);
            KeepInnerInside();
        }

        public void HideContent(Content content)
        {
            if (content.Host != null)
            {
                SetVisible(content, false);
            }
        }

        /// <summary>
        /// A pane that was never placed is docked to the right.
        /// </summary>
        public void ShowContent(Content content)
        {
            if (content.Host == null)
            {
                AddContentWithState(content, State.DockRight);
            }
            SetVisible(content, true);
        }

        public void HideAllContents()
        {
            foreach (Content content in _contents)
            {
                HideContent(content);
            }
        }

        public void ShowAllContents()
        {
            foreach (Content content in _contents)
            {
                ShowContent(content);
            }
        }

        public void SaveConfigToFile(string filename)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("docking_config");
            doc.AppendChild(root);
            foreach (Content content in _contents)
            {
                if (content.Host == null)
                {
                    continue;
                }
                XmlElement element = doc.CreateElement("content");
                element.SetAttribute("name", content.UniqueName);
                element.SetAttribute("state", content.State.ToString());
                element.SetAttribute("visible", content.Visible.ToString());
                element.SetAttribute("width", content.Host.Width.ToString());
                element.SetAttribute("height", content.Host.Height.ToString());
                root.AppendChild(element);
            }
            doc.Save(filename);
        }

        /// <summary>
        /// Places the panes named in the file as saved. Throws when the file is missing or
        /// unreadable.
        /// </summary>
        public void LoadConfigFromFile(string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("content"))
            {
                Content content = _contents.Find(element.GetAttribute("name"));
                if (content == null)
                {
                    continue;
                }
                AddContentWithState(content, (State)Enum.Parse(typeof(State), element.GetAttribute("state")));
                content.Host.Size = new Size(
                    int.Parse(element.GetAttribute("width")), int.Parse(element.GetAttribute("height")));
                SetVisible(content, bool.Parse(element.GetAttribute("visible")));
            }
        }

        private void SetVisible(Content content, bool visible)
        {
            content.Shown = content.Host.Visible = content.Splitter.Visible = visible;
        }

        /// <summary>
        /// The inner control is docked last, so it fills what the panes leave; the outer control,
        /// when it shares the container, is docked first.
        /// </summary>
        private void KeepInnerInside()
        {
            if (_innerControl != null)
            {
                _innerControl.BringToFront();
            }
            if (OuterControl != null && OuterControl.Parent == _container)
            {
                OuterControl.SendToBack();
            }
        }

        private static DockStyle ToDockStyle(State state)
        {
            switch (state)
            {
                case State.DockLeft: return DockStyle.Left;
                case State.DockRight: return DockStyle.Right;
                default: return DockStyle.Bottom;
            }
        }
    }
}
