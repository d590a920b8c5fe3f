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
        /// Overrides Exception.Message, so the text is the same through an Exception-typed
        /// reference.
        /// </summary>
        public override string Message
        {
            get
            {
                return Filename + " @line " + LineNumber.ToString() + " = " + Error;
            }
        }
    }
}
