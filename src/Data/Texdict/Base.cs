/*
 * Wraps a texture-dictionary resource together with the parser given for it. The constructor
 * stores both, marks the entry valid and starts its reference count at zero, and IsInvalid and
 * ParsedData expose the flag and the parsed array.
 */
using GtaToFps.Utils;

namespace GtaToFps.Data.Texdict
{
    public class Base
    {
        Resource _resource;
        IParser _parserTexdict;
        bool _isInvalid;
        int _referenceCount;
        ParsedData[] _data;

        public bool IsInvalid
        {
            get
            {
                return _isInvalid;
            }
        }

        public ParsedData[] ParsedData
        {
            get
            {
                return _data;
            }
        }

        public Base(Resource texdictResource, IParser parserTexdict)
        {
            _resource = texdictResource;
            _parserTexdict = parserTexdict;
            _isInvalid = false;
            _referenceCount = 0;
        }

        public void SetRequired(bool isRequired)
        {
        }

        void Load()
        {
        }
    };
}
