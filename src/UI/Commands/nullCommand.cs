/*
 * Undoable command whose Undo and Redo do nothing. It only carries a brief and a detailed
 * description.
 */
namespace GtaToFps.UI.Commands
{
    class NullCommand : ICommand
    {
        private string _brief;
        private string _detailed;

        public NullCommand(string brief, string detailed)
        {
            _brief    = brief;
            _detailed = detailed;
        }

        public string BriefDesc    { get { return _brief;    } }
        public string DetailedDesc { get { return _detailed; } }

        public void Undo(){}
        public void Redo(){}
    }
}
