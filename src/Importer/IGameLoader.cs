/*
 * Per-game hooks used by the importer. They cover how to read the directory file and its entry
 * count, which ide and ipl files to load and how to parse their lines, the minimum distance given
 * to medium LODs, and which parsers handle dff and txd resources.
 */
using System.IO;

namespace GtaToFps.Importer
{
    public interface IGameLoader
    {
        string DirFilename { get; }
        int DirGetEntryCount(BinaryReader reader);
        string DirMainDataFilename { get; }
        GtaToFps.Data.Resource[] DirGetForcedEntries();

        string[] IdeListSourceFilenames();
        string IdeGetFullFilename(string filename);
        IdeData IdeCreateObject(string text, string sourceFilename);
        IdeData IdeCreateTimedObject(string text, string sourceFilename);

        float IdeMediumLodMinDistance { get; }

        string[] IplListSourceFilenames();
        string IplGetFullFilename(string filename);
        IplData IplCreateInstance(string text);

        GtaToFps.Data.IResourceParser DffCreateParser();
        GtaToFps.Data.IResourceParser TxdCreateParser();
    }
}
