/*
 * Reads the game's IPL placement files when constructed, turning each line of an inst section into
 * an IplEntry through the game loader and collecting the entries in Items. Files are taken in the
 * loader's list order. After each file, progress is reported to the background worker as a
 * percentage under the given progress index. Each file is scanned as a small state machine: a
 * section keyword sets the state, "end" returns it to none, and lines inside a section are handed
 * on. Rejected entries become messages, while any other read failure is logged and rethrown.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using GtaToFps.Utils;
using GtaToFps.Exceptions;

namespace GtaToFps.Importer
{
    class IplMngr
    {
        private enum Type
        {
            None,
            Instances,
            Cull,
            Pick,
            Path
        }

        // member vars
        private IGameLoader _gameLoader;
        private ArrayList _items = new ArrayList();
        private ArrayList _messages = null;

        public ArrayList Items
        {
            get
            {
                return _items;
            }
        }

        public IplMngr(IGameLoader gameLoader, BackgroundWorker bw, int bwProgressIdx, ArrayList messages)
        {
            _gameLoader = gameLoader;
            _messages = messages;

            string[] files = _gameLoader.IplListSourceFilenames();
            for (int fileIdx = 0; fileIdx < files.Length; fileIdx++)
            {
                string filename = files[fileIdx];

                ReadFile(_gameLoader.IplGetFullFilename( filename));

                // With 3 files, the first report is 1 * 100 / 3 = 33.33, truncated to 33; the
                // float division keeps the fraction until the cast.
                bw.ReportProgress((int)((fileIdx + 1) * 100f / files.Length), bwProgressIdx);
            }

            // This final report also covers an empty file list, where the loop reports nothing.
            bw.ReportProgress(100, bwProgressIdx);
        }


        private void ReadFile(string filename)
        {
            int lineNumber = 0;

			try
			{
				using (TextReader reader = File.OpenText(filename))
				{
					Type type = Type.None;

                    while (true)
                    {
                        // ReadLine returns null at end of file, which ends the loop.
                        string text = reader.ReadLine();
                        if (text == null)
                        {
                            break;
                        }
                        // The line is counted before blank lines and comments are skipped, so
                        // lineNumber stays the 1-based physical line.
                        lineNumber++;

                        if (text == "")
                        {
                            continue;
                        }
                        if (text[0] == '#')
                        {
                            continue;
                        }

                        // Outside a section, each line is compared exactly, with case, against the
                        // four keywords; unknown text, including a stray "end", is ignored and the
                        // state stays None.
                        if (type == Type.None)
                        {
                            switch (text)
                            {
                                case "inst":
                                    type = Type.Instances;
                                    break;
                                case "cull":
                                    type = Type.Cull;
                                    break;
                                case "pick":
                                    type = Type.Pick;
                                    break;
                                case "path":
                                    type = Type.Path;
                                    break;
                            }
                            continue;
                        }

                        if (text == "end")
                        {
                            type = Type.None;
                            continue;
                        }

                        try
                        {
                            // Cull, pick and path lines reach this call but produce nothing,
                            // because CreateAndAddIplEntry handles only Instances.
                            CreateAndAddIplEntry(_items, type, text);
                        }
                        catch (DataFile ex)
                        {
                            ex.LineNumber = lineNumber;
                            ex.Error = "Invalid Ipl Entry (" + text + ")";
                            ex.Filename = filename;
                            _messages.Add(ex.Message);
                        }
                    }
                }
            }
            catch
            {
                // Reached for any other exception while opening or reading; the exception is
                // rethrown, so the remaining files are not read.
                LogMngr.Get.WriteLine("iplmngr", "could not open file: " + filename);
                throw;
            }
        }

        /// <summary>
        /// Returns the added entry or null, and the caller ignores the value.
        /// </summary>
        private IplEntry CreateAndAddIplEntry(ArrayList items, Type type, string text)
        {
            IplData iplData;

            switch (type)
            {
                case Type.Instances:
                    iplData = _gameLoader.IplCreateInstance(text);
                    break;
                default:
                    return null;
            }

            // A null from the loader skips the line without a message.
            if (iplData == null)
            {
                return null;
            }

            IplEntry result = new IplEntry(iplData);

            items.Add(result);

            return result;
        }
    }
}
