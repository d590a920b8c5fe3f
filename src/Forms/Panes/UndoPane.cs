/*
 * Keeps a linear undo history of ICommand objects, next to a list view that shows one row per
 * command. An index marks the last applied command. New commands are applied with Redo before they
 * are appended. Undo, redo and jumps move the index, calling Undo on each command stepped back
 * over and Redo on each one stepped forward over. Clearing the history seeds it with a
 * NullCommand, so a fresh pane starts with one entry at index 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GtaToFps.UI.Commands;

namespace GtaToFps.Forms.Panes
{
	public partial class UndoPane : UserControl
	{
        ArrayList _commands = new ArrayList();
        /// <summary>
        /// Index of the last applied command; -1 means none is applied, and every entry after the
        /// index forms the redo tail.
        /// </summary>
        int _currentCommandIdx = -1;

        public UndoPane()
		{
            InitializeComponent();
			PaneHelper.FixControl(this);
			ClearHistory("None", "No project open");
		}

        /// <summary>
        /// Adding after an undo drops the redo tail and its rows. With 5 commands and index 2,
        /// indices 3 and 4 are removed.
        /// </summary>
        public void AddAndApplyCommand(ICommand command)
        {
            if (_currentCommandIdx + 1 < _commands.Count)
            {
                _commands.RemoveRange(_currentCommandIdx + 1, _commands.Count - _currentCommandIdx - 1);
                while (undoListView.Items.Count > _commands.Count)
                {
                    undoListView.Items.RemoveAt(undoListView.Items.Count - 1);
                }
            }

            // The command is applied before it is stored, so if Redo throws, it is not recorded.
            command.Redo();

            _commands.Add(command);
            _currentCommandIdx = _commands.Count - 1;
            // Each row shows the brief text, with the detailed text in the second column, and
            // keeps the command in Tag.
            ListViewItem item = new ListViewItem(command.BriefDesc);
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, command.DetailedDesc));
            item.Tag = command;

            undoListView.Items.Add(item);
            item.Selected = true;
        }

        public bool IsUndoAvailable
        {
            // With the seed NullCommand at index 0, this stays true until that command is undone
            // too.
            get { return CurrentCommandIdx != -1; }
        }

        public int CurrentCommandIdx
        {
            get { return _currentCommandIdx; }
        }

        public void Undo()
        {
            if (_currentCommandIdx > -1)
            {
                JumpToCommand(_currentCommandIdx - 1);
            }
        }

        public void Redo()
        {
            if (_currentCommandIdx < _commands.Count - 1)
            {
                JumpToCommand(_currentCommandIdx + 1);
            }
        }

        /// <summary>
        /// Stepping back undoes the command at the current index before decrementing; stepping
        /// forward increments first and then redoes. Going from 4 to 1 undoes 4, 3 and 2, and going
        /// from 1 to 3 redoes 2 and 3; Undo and Redo keep the target within -1 to Count - 1.
        /// </summary>
        public void JumpToCommand(int newCommandIdx)
        {
            while (_currentCommandIdx > newCommandIdx)
            {
                ICommand command = (ICommand)_commands[_currentCommandIdx];
                command.Undo();
                _currentCommandIdx--;
            }

            while (_currentCommandIdx < newCommandIdx)
            {
                _currentCommandIdx++;
                ICommand command = (ICommand)_commands[_currentCommandIdx];
                command.Redo();
            }

            return;
        }

        public void ClearHistory(string brief, string detailed)
        {
            _commands.Clear();
            undoListView.Items.Clear();
            // The index is not reset here, but with the list empty AddAndApplyCommand finds no
            // redo tail and sets it to 0.
            AddAndApplyCommand(new NullCommand(brief, detailed));
        }

    }
}
