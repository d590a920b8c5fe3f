/*
 * Wraps a FileStream and a BinaryReader for little-endian reads. It keeps its own position
 * counter, which each read increments by its size, instead of asking the stream. Advance moves the
 * counter and seeks the stream to match. The chunk parsers bound their loops with Position, so the
 * counter and the stream have to stay in step.
 */
using System;
using System.IO;
using System.Drawing;

using Microsoft.DirectX;

namespace GtaToFps.Utils
{
    public class FastBinaryReader : IDisposable
    {
        private FileStream   _fileStream;
        private BinaryReader _binaryReader;
        private int          _position;
        private int          _length;
        private bool         disposed = false;

        public int Length   { get { return _length; } }
        public int Position { get { return _position; } }

        public FastBinaryReader(string filename, FileMode mode, FileAccess access, FileShare share)
        {
            _fileStream   = new FileStream(filename, mode, access, share);
            _position     = 0;
            // The file length is stored as an int.
            _length       = (int)_fileStream.Length;
            _binaryReader = new BinaryReader(_fileStream); 
        }

        public void Dispose()
        {
            Dispose(true);
            //Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes a second call do nothing. Only when disposeManagedResources is
        /// true is the file stream disposed.
        /// </summary>
        protected virtual void Dispose(bool disposeManagedResources)
        {
            // Check to see if Dispose has already been called.
            if(!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if(disposeManagedResources)
                {
                    // Dispose managed resources.
                    _fileStream.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Moves relative to the tracked position and then seeks there, so Advance(0) brings the
        /// stream back in line with the counter.
        /// </summary>
        public void Advance(int advance)
        {
            _position += advance;
            _binaryReader.BaseStream.Position = _position;
        }

        public byte ReadByte()
        {
            _position ++;
            return _binaryReader.ReadByte();
         }   

        public short ReadInt16()
        {
            _position += 2;
            return _binaryReader.ReadInt16();
        }
                   
        public ushort ReadUInt16()
        {
            _position += 2;
            return _binaryReader.ReadUInt16();
        }

        public int ReadInt32()
        {
            _position += 4;
            return _binaryReader.ReadInt32();
        }

        public uint ReadUInt32()
        {
            _position += 4;
            return _binaryReader.ReadUInt32();
        }

        public float ReadFloat32()
        {
            _position += 4;
            return _binaryReader.ReadSingle();
        }
        public Color ReadColor()
        {
            // Reads 4 bytes as one packed 32-bit ARGB value.
            return Color.FromArgb(ReadInt32());
        }

        public Vector3 ReadVector3()
        {
            // C# evaluates arguments left to right, so X, Y and Z are taken in file order.
            return new Vector3(ReadFloat32(), ReadFloat32(), ReadFloat32());
        }

        public Vector4 ReadVector4()
        {
            return new Vector4(ReadFloat32(), ReadFloat32(), ReadFloat32(), ReadFloat32());
        }

        /// <summary>
        /// ReadChar does not move _position, so Advance(length) seeks to the start position plus
        /// length. This consumes exactly length bytes wherever the terminator falls. For example,
        /// with length 8 and "abc\0", it returns "abc" and Position grows by 8. The characters are
        /// decoded with the BinaryReader's default UTF-8 encoding.
        /// </summary>
        public string ReadString(int length)
        {
            char[] rtn = new char[length];
            int n = 0;
            for(; n < length; n++)
            {
                char c = _binaryReader.ReadChar();
                if (c == '\0')
                    break;
                else
                    rtn[n] = c;
            }
            Advance(length);
            return new string(rtn, 0, n);
        }
    }
}
