/*
 * Holds an id and a filename shown for a model.
 */
using System;

namespace GtaToFps.Data.Model
{
    public class DisplayData
    {
        public int Id;
        public String Filename;
    }
}
