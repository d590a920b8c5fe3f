using System;
using System.ComponentModel;
using System.IO;
using System.Text;

using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Importer
{
    /// <summary>
    /// Offers an interface for accessing internal game resource
    /// files.
    /// </summary>
    public class Dirs
    {
        #region Variables

        /// <summary>
        /// Forced entries fill the first slots, archive entries follow, so GetDirEntry prefers a
        /// forced entry when filenames match.
        /// </summary>
        private Resource[] _resources;

        #endregion
        #region Data Accessors

        public Resource[] Resources
        {
            get { return _resources; }
        }

        #endregion

        /// <summary>
        /// Initializes Resources with an array
        /// containing the entries of the dir archive.
        /// </summary>
        public Dirs(IGameLoader gameLoader, BackgroundWorker bw, int bwProgressIdx)
        {
            // If this fails, things have gone horribly wrong
            string filename = Neaten.StandardFilename(gameLoader.DirFilename);

            // Get all of the manually-added dir entries from file
            Resource[] forcedEntries = gameLoader.DirGetForcedEntries();

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BinaryReader dirReader = new BinaryReader(fs);
                    
                    int count = gameLoader.DirGetEntryCount(dirReader);
                    
                    // First we allocate space for the semantically-discoverable dir entries,
                    // as well as the manually-added dir entries.
                    _resources = new Resource[count + forcedEntries.Length];

                    // Archive entries start after the forced slots, which are filled after the
                    // file is read.
                    for (int i = forcedEntries.Length; i < count + forcedEntries.Length; i++)
                    {
                        _resources[i] = new Resource();
                        // The second value is also a block count, so Length is in bytes.
                        _resources[i].Offset = dirReader.ReadInt32() * 2048; // dir file entries are stored in 2048 blocks
                        _resources[i].Length = dirReader.ReadInt32() * 2048;
                        string name = Encoding.ASCII.GetString(dirReader.ReadBytes(24));
                        int nullIdx = name.IndexOf('\0');
                        // A name with no terminator inside its 24 bytes keeps the placeholder
                        // Filename and is not lowercased.
                        if (nullIdx != -1)
                        {
                            name = name.Substring(0, nullIdx).ToLower();
                            _resources[i].Filename = name;
                        }

                        _resources[i].ParentFilename = gameLoader.DirMainDataFilename;

                        // Update the progress bar
                        int progress = (int)((i - forcedEntries.Length + 1) * 100f / count);
                        bw.ReportProgress(progress, bwProgressIdx);
                    }
                }
            }
            catch
            {
                LogMngr.Get.WriteLine("dirs", "could not open file: " + filename);
                // Rethrown after logging so the caller's worker sees the failure.
                throw;
            }

            for (int i = 0; i < forcedEntries.Length; i++)
            {
                _resources[i] = forcedEntries[i];
            }

            // Just for sure, set the progress bar to 100
            bw.ReportProgress(100, bwProgressIdx);
        }

        #region Public Methods

        /// <summary>
        /// Returns the first exact match or null; names are stored lowercase, so callers must pass
        /// lowercase names.
        /// </summary>
        public Resource GetDirEntry(string filename)
        {
            foreach(Resource resource in _resources)
            {
                if (resource.Filename == filename)
                {
                    return resource;
                }
            }

            return null;
        }

        #endregion        
    }
}
