using System;

namespace GtaToFps.Exceptions
{
    /// <summary>
    /// Error for one bad line of a data file. The reader fills the fields before reading Message.
    /// </summary>
    public class DataFile : Exception
    {
        public string Filename;
        public int LineNumber;
        public string Error;

        /// <summary>
        /// This hides Exception.Message rather than overriding it. Through an Exception-typed
        /// reference, the base text is returned.
        /// </summary>
        public string Message
        {
            get
            {
                return "" + Filename + " @line " + LineNumber.ToString() + " = " + Error;
            }
        }
    }
}
