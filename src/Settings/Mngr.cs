using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Settings
{
    /// <summary>
    /// Program-wide settings, shared by every caller: the game inputs that the Set Input Gta Paths
    /// dialog edits and File > New Project offers. They are kept in an XML file beside the program.
    /// </summary>
    public class Mngr
    {
        #region Data Vars

        private static ArrayList _gameInputs = new ArrayList();

        #endregion
        #region Data Accessors

        /// <summary>
        /// The list of Settings.GameInput, in the order they were saved.
        /// </summary>
        public static ArrayList GameInputs
        {
            get { return _gameInputs; }
        }

        private static string Filename
        {
            get { return Application.StartupPath + "/gta_to_fps_settings.xml"; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Reads the saved inputs. With no file there is one input per game, with no dat file and
        /// not available.
        /// </summary>
        public static void Load()
        {
            _gameInputs.Clear();

            if (!File.Exists(Filename))
            {
                _gameInputs.Add(new GameInput(Project.Game.Gta3, "Original", ""));
                _gameInputs.Add(new GameInput(Project.Game.GtaViceCity, "Original", ""));
                _gameInputs.Add(new GameInput(Project.Game.GtaSanAndreas, "Original", ""));
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(Filename);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                GameInput gameInput = new GameInput(
                    (Project.Game)Enum.Parse(typeof(Project.Game), node.Attributes["type"].Value),
                    node.Attributes["name"].Value,
                    node.Attributes["dat_file"].Value);
                gameInput.IsAvailable = bool.Parse(node.Attributes["available"].Value);
                _gameInputs.Add(gameInput);
            }
        }

        public static void Save()
        {
            XmlNode root = XmlHelper.CreateDocument("gta_to_fps_settings");

            foreach (GameInput gameInput in _gameInputs)
            {
                XmlNode node = XmlHelper.CreateAndAppendNode(root, "game_input");
                XmlHelper.AddAttribute(node, "type", gameInput.Type.ToString());
                XmlHelper.AddAttribute(node, "name", gameInput.Name);
                XmlHelper.AddAttribute(node, "dat_file", gameInput.DatFile);
                XmlHelper.AddAttribute(node, "available", gameInput.IsAvailable.ToString());
            }

            root.OwnerDocument.Save(Filename);
        }

        #endregion
    }
}
