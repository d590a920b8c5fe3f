/*
 * Parses a native texture section. The data handler reads the fixed header and lowercases both
 * names. It then picks a pixel reader by bits per pixel, and finally skips the data of each
 * further mip level, so Pixels holds only the top level. Eight-bit textures are expanded through a
 * 256-entry palette into 32-bit pixels with red and blue swapped. Thirty-two-bit data is copied as
 * read, and sixteen-bit data is kept as raw 32-bit words.
 */
using System;
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    class RwTextureNative : RwBase
    {
        int _platformId;
        int _filterFlags;
        byte _textureWrapV;
        byte _textureWrapU;
        string _textureName;
        string _alphaName;

        int _rasterFormat;
        int _alphaUsed;
        int _width, _height;
        byte _bitsPerPixel;
        byte _mipMaps;
        byte _dxtcNumber;

        uint[] _pixels;

        public string TextureName
        {
            get
            {
                return _textureName;
            }
        }
        public string AlphaName
        {
            get
            {
                return _alphaName;
            }
        }
        public int Width
        {
            get
            {
                return _width;
            }
        }
        public int Height
        {
            get
            {
                return _height;
            }
        }
        public uint[] Pixels
        {
            get
            {
                return _pixels;
            }
        }
        public int DxtFormat
        {
            get
            {
                return _dxtcNumber;
            }
        }
        public int BitsPerPixel
        {
            get
            {
                return _bitsPerPixel;
            }
        }

        public RwTextureNative(FastBinaryReader reader, RwHeader header)
        {
            header.RecurseChildren(reader, Children, new RwHeader.DataHandler(OnDataChunk));
        }

        void OnDataChunk(FastBinaryReader reader, RwHeader header, int dataIdx)
        {
            _platformId = reader.ReadInt32();
            _filterFlags = reader.ReadInt16();
            _textureWrapV = reader.ReadByte();
            _textureWrapU = reader.ReadByte();
            // Both names are fixed 32-byte fields and are lowercased here, so TextureName and
            // AlphaName are always lower case.
            _textureName = reader.ReadString(32).ToLower();
            _alphaName = reader.ReadString(32).ToLower();
            _rasterFormat = reader.ReadInt32();
            _alphaUsed = reader.ReadInt32();
            _width = reader.ReadInt16();
            _height = reader.ReadInt16();
            _bitsPerPixel = reader.ReadByte();
            _mipMaps = reader.ReadByte();
            // One byte between the mip count and the DXT value is skipped.
            reader.Advance(1);
            _dxtcNumber = reader.ReadByte();

            // Any other depth reads no pixels and leaves Pixels null.
            switch (_bitsPerPixel)
            {
                case 8:
                    ReadTexture8Bit(reader);
                    break;

                case 16:
                    ReadTexture16Bit(reader);
                    break;

                case 32:
                    ReadTexture32Bit(reader);
                    break;
            }

            // Starts at 1 because level 0 was read above. Each further level is a 32-bit size
            // followed by that many bytes, which are skipped.
            for (int i = 1; i < _mipMaps; i++)
            {
                int dataSize = reader.ReadInt32();
                reader.Advance(dataSize);
            }
        }

        void ReadTexture8Bit(FastBinaryReader reader)
        {
            //.Palette
            uint[] palette = new uint[256];
            for (int i = 0; i < 256; i++)
            {
                palette[i] = SwizzleRedBlue(reader.ReadUInt32());
            }
            // The pixel bytes follow this 32-bit value.
            reader.ReadInt32();   //text_data

            _pixels = new uint[_width * _height];
            for (int j = 0; j < _height; j++)
            {
                for (int i = 0; i < _width; i++)
                {
                    // Each byte indexes the palette, so every value from 0 to 255 is in range.
                    _pixels[i + j * _width] = palette[reader.ReadByte()];
                }
            }

            // Reported as 32 bits from here on, since the pixels are now expanded palette colours.
            _bitsPerPixel = 32;
        }

        void ReadTexture16Bit(FastBinaryReader reader)
        {
            int size = reader.ReadInt32();
            // Keeps size/4 raw words, each holding two 16-bit texels, without conversion. For
            // example, a 64x64 texture of 8192 bytes gives 2048 words.
            _pixels = new uint[size / 4];
            for (int i = 0; i < size / 4; i++)
            {
                _pixels[i] = reader.ReadUInt32();
            }
        }

        void ReadTexture32Bit(FastBinaryReader reader)
        {
            reader.ReadInt32();   //size
            /*texels*/
            _pixels = new uint[_width * _height];
            for (int i = 0; i < _width * _height; i++)
            {
                _pixels[i] = reader.ReadUInt32();
            }
        }

        /// <summary>
        /// Swaps the lowest byte and the third byte and keeps the top byte and the second byte. For
        /// example, 0x11223344 becomes 0x11443322.
        /// </summary>
        uint SwizzleRedBlue(uint input)
        {
            uint output = 0;
            output |= input & 0xff000000;
            output |= (input & 0x00ff0000) >> 16;
            output |= input & 0x0000ff00;
            output |= (input & 0x000000ff) << 16;
            return output;
        }

        uint Expand16To32(ushort input)
        {
            return uint.MaxValue;
        }
    }
}
