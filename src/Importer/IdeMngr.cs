/*
 * Reads every ide file the game loader lists and builds an entry for each line in an objs or tobj
 * section. It then pairs entries whose model names match past the first three characters and
 * stores the result in an array indexed by object id. The constructor does all of this in that
 * order, reporting progress from 0 to 80 across the files, then 95 after linking and 100 once the
 * array is built. Parse problems are added as text to the shared messages list and reading
 * continues, while any other failure while reading a file is logged and rethrown.
 */
using System;
using System.Collections;
using System.IO;
using System .ComponentModel;

using GtaToFps.Utils;
using GtaToFps.Data;
using GtaToFps.Exceptions;

namespace GtaToFps.Importer
{
    public class IdeMngr
    {
        /// <summary>
        /// The section the reader is in; it is None before the first heading and after each "end".
        /// </summary>
        private enum Type
        {
            None,
            Objects,
            TimedObjects,
            Paths,
            Effects
        }

        private IGameLoader _gameLoader;
        /// <summary>
        /// Indexed by object id; ids that no file defines stay null.
        /// </summary>
        private IdeEntry[] _items;
        private ArrayList _messages;

        public IdeEntry[] Items
        {
            get { return _items; }
        }

        public IdeMngr(IGameLoader gameLoader, ResourceMngr resourceMngr,
            BackgroundWorker bw, int bwProgressIdx, ArrayList messages)
        {
            _gameLoader = gameLoader;
            _messages = messages;

            string[] filenames = _gameLoader.IdeListSourceFilenames();

            ArrayList itemsAsList = new ArrayList();
            // The largest id seen across all files, used to size the array; it starts at 0, so
            // with no entries the array has one null slot.
            int highestId = 0;

            int count = 0;
            foreach (string filename in filenames)
            {
                this.ReadFile(filename, resourceMngr, itemsAsList, ref highestId);

                count++;
                // Progress is truncated to int: with 3 files it reports 26, 53, then 80.
                bw.ReportProgress((int)(count * 80.0f / filenames.Length), bwProgressIdx);
            }

            this.LinkLods(itemsAsList);
            bw.ReportProgress(95, bwProgressIdx);

            this.ConvertIntoArray(itemsAsList, highestId);
            bw.ReportProgress(100, bwProgressIdx);
        }

        private void ReadFile(string filename, ResourceMngr resourceMngr, ArrayList itemsAsList, ref int highestId)
        {
            string fullFilename = _gameLoader.IdeGetFullFilename(filename);
            int lineNr = 0;

            try
            {
                using (TextReader reader = File.OpenText(fullFilename))
                {
                    Type section = Type.None;

                    while (true)
                    {
                        string line = reader.ReadLine();
                        if (line == null)
                            break;

                        // The counter goes up before blank and comment lines are skipped, so the
                        // numbers match the file's own line numbers.
                        lineNr++;

                        if (line == "")
                            continue;
                        if (line[0] == '#')
                            continue;

                        Type prevSection = section;

                        bool lineIsAnIdeHeading = false;

                        // check for sections
                        switch (line)
                        {
                            // A heading matches only when it is the whole line, with no extra
                            // spaces and in lower case.
                            case "objs":
                                section = Type.Objects;
                                lineIsAnIdeHeading = true;
                                break;
                            case "tobj":
                                section = Type.TimedObjects;
                                lineIsAnIdeHeading = true;
                                break;
                            case "path":
                                section = Type.Paths;
                                lineIsAnIdeHeading = true;
                                break;
                            case "2dfx":
                                section = Type.Effects;
                                lineIsAnIdeHeading = true;
                                break;
                        }

                        if (lineIsAnIdeHeading)
                        {
                            // check whether there is already a current section
                            if (prevSection != Type.None)
                            {
                                // A new heading while a section is still open is reported at the
                                // line before it, and reading switches to the new section anyway.
                                DataFile exc = new DataFile();
                                exc.LineNumber = lineNr - 1; // "end" wasn't found
                                exc.Error = String.Format("No end clause for section ({0})", prevSection);
                                exc.Filename = filename;
                                _messages.Add(exc.Message);
                            }
                        }

                        else if (line == "end")
                        {
                            // After "end", lines are ignored until the next heading, because
                            // CreateAndAddIdeEntry returns null for None.
                            section = Type.None;
                        }

                        // its just an ordinary line of ide stuff
                        else
                        {
                            IdeEntry entry = null;

                            try
                            {
                                // Only objs and tobj lines give an entry; path and 2dfx lines, and
                                // lines outside any section, give null and are skipped without a
                                // message.
                                entry = this.CreateAndAddIdeEntry(resourceMngr,
                                    itemsAsList, section, line, filename);
                            }
                            catch (DataFile exc)
                            {
                                // something has fouled up
                                exc.LineNumber = lineNr;
                                // A DataFile thrown by the loader is reported with this line
                                // number, nothing is added for the line, and reading goes on with
                                // the next one.
                                exc.Error = String.Format("Invalid ide entry ({0})", line);
                                exc.Filename = filename;
                                _messages.Add(exc.Message);
                            }

                            // make note of id if the entry is valid
                            if (entry != null)
                            {
                                if (entry.Data.Id > highestId)
                                    highestId = entry.Data.Id;
                            }
                        }
                    }
                }
            }
            catch
            {
                // just reports in the log files and rethrows
                LogMngr.Get.WriteLine("idemngr", "could not open file: " + filename);
                // Any other exception, including a file that can't be opened, ends the whole load
                // after the log line.
                throw;
            }
        }

        private IdeEntry CreateAndAddIdeEntry(ResourceMngr resourceMngr, ArrayList items,
            Type type, string text, string filename)
        {
            IdeData ideData = null;

            switch (type)
            {
                case Type.Objects:
                    ideData = _gameLoader.IdeCreateObject(text, filename);
                    break;
                case Type.TimedObjects:
                    ideData = _gameLoader.IdeCreateTimedObject(text, filename);
                    break;
                default:
                    return null;
            }

            // The entry is appended to the shared list here, and that same list is handed to its
            // constructor.
            IdeEntry entry = new IdeEntry(ideData, resourceMngr, items);
            items.Add(entry);
            return entry;
        }

        /// <summary>
        /// Pairs entries whose dff names match after the first three characters. For example,
        /// "lodhouse" and "abchouse" both give "house". The link is set on both entries, so an
        /// entry that already has a partner is skipped, on either side, and each entry takes only
        /// the first match.
        /// </summary>
        private void LinkLods(ArrayList itemsAsList)
        {
            string name1, name2;
            // Every entry is compared with every other, so the cost grows with the square of the
            // entry count.
            foreach (IdeEntry item1 in itemsAsList)
            {
                if (item1.LodPartner != null)
                    continue;

                name1 = item1.Data.DffName.Substring(3);
                foreach (IdeEntry item2 in itemsAsList)
                {
                    if (item1 == item2 || item2.LodPartner != null)
                        continue;

                    name2 = item2.Data.DffName.Substring(3);
                    if (name1 == name2)
                    {
                        item1.LodPartner = item2;
                        item2.LodPartner = item1;
                        break;
                    }
                }
            }
        }

        private void ConvertIntoArray(ArrayList itemsAsList, int highestId)
        {
            // For ids 0, 5 and 12 the array has 13 slots, and slots 1 to 4 and 6 to 11 stay null.
            _items = new IdeEntry[highestId + 1];
            foreach (IdeEntry item in itemsAsList)
            {
                // If two entries share an id, the one later in the list (from a later file or
                // line) replaces the earlier one.
                _items[item.Data.Id] = item;
            }
        }
    }
}
