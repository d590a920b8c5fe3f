using System;
using System.IO;

namespace GtaToFps.Tests.Helpers
{
    /// <summary>
    /// A temporary folder holding the given text files (path relative to the folder, then text).
    /// </summary>
    public class TempFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "gtatofps_" + Guid.NewGuid().ToString("N")) + "/";

        public TempFolder(params string[] pathsAndTexts)
        {
            Directory.CreateDirectory(Root);
            for (int i = 0; i < pathsAndTexts.Length; i += 2)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Root + pathsAndTexts[i]));
                File.WriteAllText(Root + pathsAndTexts[i], pathsAndTexts[i + 1]);
            }
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
