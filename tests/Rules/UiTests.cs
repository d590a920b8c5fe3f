/*
 * Checks UndoPane's command history, RadioMenuItem's one-checked-item rule and LogMngr's
 * channel-filtered log file. The undo and menu tests run their bodies through App.OnUi. Step
 * records each Redo and Undo by name in a shared list, so the order of the calls can be compared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GtaToFps.Forms.Panes;
using GtaToFps.Tests.Helpers;
using GtaToFps.UI.Commands;
using GtaToFps.Utils;
using Xunit;

namespace GtaToFps.Tests.Rules
{
    /// <summary>
    /// The undo history, radio menu items and the log file.
    /// </summary>
    public class UiTests
    {
        /// <summary>
        /// A command whose descriptions are its name and whose Redo and Undo only append "redo
        /// name" or "undo name" to Done.
        /// </summary>
        private class Step : ICommand
        {
            public string Name;
            public List<string> Done;

            public string BriefDesc { get { return Name; } }
            public string DetailedDesc { get { return Name; } }
            public void Redo() { Done.Add("redo " + Name); }
            public void Undo() { Done.Add("undo " + Name); }
        }

        [Fact]
        public void UndoRunsNewestFirstRedoOldestFirstAndAddingDropsTheRedoTail()
        {
            App.OnUi(() =>
            {
                List<string> done = new List<string>();
                UndoPane undo = new UndoPane();
                foreach (string name in new[] { "a", "b", "c" })
                {
                    // AddAndApplyCommand runs Redo on each command, so done is cleared afterwards
                    // to keep only the jumps.
                    undo.AddAndApplyCommand(new Step { Name = name, Done = done });
                }
                done.Clear();

                // Jumping from 3 to 1 undoes c, then b, newest first; jumping back to 3 redoes b,
                // then c, oldest first.
                undo.JumpToCommand(1);
                undo.JumpToCommand(3);
                Assert.Equal(new[] { "undo c", "undo b", "redo b", "redo c" }, done);

                // Undoing c and then adding d removes c from the history; after undoing and
                // redoing d, the second Redo adds nothing because d is the newest command.
                undo.Undo();
                undo.AddAndApplyCommand(new Step { Name = "d", Done = done });
                undo.Undo();
                undo.Redo();
                undo.Redo();
                Assert.Equal(new[] { "undo c", "redo d", "undo d", "redo d" }, done.Skip(4));
                // Row 0 is None, the state before any command, so index 3 means a, b and d are
                // applied.
                Assert.Equal(3, undo.CurrentCommandIdx);
                ListView rows = undo.Controls.OfType<ListView>().Single();
                Assert.Equal(new[] { "None", "a", "b", "d" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        [Fact]
        public void RadioMenuItemChecksOneItemUntilDetached()
        {
            App.OnUi(() =>
            {
                ToolStripMenuItem[] items = { new ToolStripMenuItem("a"), new ToolStripMenuItem("b"), new ToolStripMenuItem("c") };
                // Item 2 starts checked.
                RadioMenuItem radio = new RadioMenuItem(items, 2);
                List<int> clicks = new List<int>();
                radio.Click += (sender, e) => clicks.Add(radio.SelectedIdx);

                // Clicking b checks it alone, and the second click on the already selected item
                // still raises Click, so both clicks report index 1.
                items[1].PerformClick();
                items[1].PerformClick();
                Assert.Equal(new[] { false, true, false }, items.Select(i => i.Checked));
                Assert.Equal(new[] { 1, 1 }, clicks);

                // After Detach(true), clicking item 0 leaves SelectedIdx at 1 and item 0 disabled;
                // a new RadioMenuItem over the same items with index 0 enables it and checks it.
                radio.Detach(true);
                items[0].PerformClick();
                Assert.Equal(1, radio.SelectedIdx);
                Assert.False(items[0].Enabled);
                new RadioMenuItem(items, 0);
                Assert.True(items[0].Enabled && items[0].Checked);
            });
        }

        [Fact]
        public void LogFileHoldsTheEntriesOfTheAskedChannels()
        {
            string file = Path.GetTempFileName();
            try
            {
                // A comma in the channel argument files the entry under each listed channel.
                // Saving with test_c keeps only that channel's entries and saving with null keeps
                // them all; both saves land in the same file, split apart at "end log".
                LogMngr.Get.WriteLine("test_a", "only a");
                LogMngr.Get.WriteLine("test_b,test_c", "b and c");
                LogMngr.Get.SaveToFile(file, "test_c");
                LogMngr.Get.SaveToFile(file, null);

                string[] logs = File.ReadAllText(file).Split(new[] { "end log" }, StringSplitOptions.None);
                Assert.DoesNotContain("only a", logs[0]);
                // The multi-channel entry lists each channel in brackets, joined by a comma and a
                // line break, before its text; dropping \r lets the check pass with either line
                // ending.
                Assert.Contains("[test_b],\n[test_c] b and c", logs[0].Replace("\r", ""));
                Assert.Contains("[test_a] only a", logs[1]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
