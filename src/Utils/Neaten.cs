/*
 * Normalises paths. Filename lowercases and turns backslashes into slashes ("Models\\GTA3.IMG"
 * becomes "models/gta3.img"). Dir also ensures a trailing slash. StandardFilename only turns
 * slashes back into backslashes, with no case change.
 */
using System;

namespace GtaToFps.Utils
{
    class Neaten
    {
        public static string Filename(string input)
        {
            input = input.ToLower();
            input = input.Replace('\\', '/');

            return input;
        }

        public static string Dir(string input)
        {
            input = Filename(input);

            if (!input.EndsWith("/"))
            {
                input += '/';
            }

            return input;
        }

        public static string StandardFilename(string input)
        {
            input = input.Replace('/', '\\');

            return input;
        }
    }
}
