/*
 * Undoable action with short and long descriptions, reversed through Undo and applied again
 * through Redo.
 */
namespace GtaToFps.UI.Commands
{
    public interface ICommand
    {
        string BriefDesc { get; }
        string DetailedDesc { get; }

        void Redo();
        void Undo();
    }
}
