/*
 * Parses a 12-byte chunk header (type, size, two skipped bytes, 16-bit version) and walks the
 * chunks nested in that section's body. Recurse reads child headers until the parent's size is
 * used up. It builds a typed Rw object for each recognised type, hands data chunks to a handler
 * from the caller, and skips everything else. Typed children recurse through their own header,
 * carrying depth+1 and the root's start position, so reported offsets stay relative to the first
 * header read.
 */
using System;
using System.Collections;

using GtaToFps.Utils;
using GtaToFps.View;
using GtaToFps.Importer.RwPlugins;

namespace GtaToFps.Importer.RwTypes
{
    class RwHeader
    {
        public enum Type
        {
            rwDATA              = 0x00000001,
            rwSTRING            = 0x00000002,
            rwEXTENSION         = 0x00000003,
            rwTEXTURE           = 0x00000006,
            rwMATERIAL          = 0x00000007,
            rwMATERIALLIST      = 0x00000008,
            rwFRAMELIST         = 0x0000000E,
            rwGEOMETRY          = 0x0000000F,
            rwCLUMP             = 0x00000010,
            rwLIGHT             = 0x00000012,
            rwATOMIC            = 0x00000014,
            rwTEXTURENATIVE     = 0x00000015,
            rwTEXDICT           = 0x00000016,
            rwGEOMETRYLIST      = 0x0000001A,
            rwMATERIALSPLIT     = 0x0000007C,
            rwFRAME             = 0x0253F2FE,
            rwPLUGIN_PARTICLES  = 0x00000118,
            rwPLUGIN_MATERIALEFFECTS = 0x00000120,
            rwPLUGIN_BINMESH    = 0x0000050E,
        }

        public Type SectionType;
        /// <summary>
        /// Counts the body bytes after the 12-byte header; Recurse uses it as the end of the child
        /// loop.
        /// </summary>
        public int  SectionSize;
        public short VersionNumber;
            
        private int _childDepth = 0;
        private int _fileStart = 0;

        public RwHeader(FastBinaryReader reader)
        {
            _childDepth = 0;
            // The root records where its header began, and every nested offset is measured from
            // there.
            _fileStart  = reader.Position;

            SectionType   = (Type)reader.ReadInt32();
            SectionSize   = reader.ReadInt32();
            // Two bytes between the size and the version are skipped; VersionNumber comes from the
            // two bytes after them.
            reader.Advance(2);
            VersionNumber = reader.ReadInt16();
        }

        /// <summary>
        /// Lets Recurse pass the depth and the root's start position into each child header.
        /// </summary>
        protected RwHeader(FastBinaryReader reader, int childDepth, int fileStart)
        {
            _childDepth = childDepth;
            _fileStart  = fileStart;

            SectionType   = (Type)reader.ReadInt32();
            SectionSize   = reader.ReadInt32();
            reader.Advance(2);
            VersionNumber = reader.ReadInt16();
        }

        public delegate void DataHandler(FastBinaryReader reader, RwHeader header, int dataIdx);

        public void RecurseChildren(FastBinaryReader reader, ArrayList children, DataHandler dataHandler)
        {
            Recurse(reader, children, dataHandler);
        }

        /// <summary>
        /// With no handler, data chunks in this section are skipped whole.
        /// </summary>
        public void RecurseChildren(FastBinaryReader reader, ArrayList children)
        {
            Recurse(reader, children, null);
        }

        private void Recurse(FastBinaryReader reader, ArrayList children, DataHandler dataHandler)
        {
            // Must run right after this header was read, since the reader has to be at the start
            // of the body. For example, a header at 100 with size 40 has its body at 112 and the
            // loop stops at 152.
            int  finish   = reader.Position + SectionSize;
            int  offset   = reader.Position - _fileStart;
            // Counts the data chunks passed to the handler within this section, starting at 0.
            int  dataIdx  = 0;

            DebugChunk(_childDepth, SectionType.ToString(), SectionSize, offset);
            // Each constructor or handler must leave the reader at the end of its child. Otherwise
            // the next header is read from the wrong place.
            while(reader.Position < finish)
            {
                RwHeader child = new RwHeader(reader, _childDepth+1, _fileStart);
                Type type = child.SectionType;
                switch(type)
                {
                    case Type.rwATOMIC:         children.Add(new RwAtomic(reader, child)); break;
                    case Type.rwEXTENSION:      children.Add(new RwExtension(reader, child)); break;
                    case Type.rwFRAMELIST:      children.Add(new RwFrameList(reader, child)); break;
                    case Type.rwGEOMETRY:       children.Add(new RwGeometry(reader, child)); break;
                    case Type.rwGEOMETRYLIST:   children.Add(new RwGeometryList(reader, child)); break;
                    case Type.rwLIGHT:          children.Add(new RwLight(reader, child)); break;
                    case Type.rwMATERIAL:       children.Add(new RwMaterial(reader, child)); break;
                    case Type.rwMATERIALLIST:   children.Add(new RwMaterialList(reader, child)); break;
                    case Type.rwTEXDICT:        children.Add(new RwTexdict(reader, child)); break;
                    case Type.rwTEXTURE:        children.Add(new RwTexture(reader, child)); break;
                    case Type.rwTEXTURENATIVE:  children.Add(new RwTextureNative(reader, child)); break;
                    case Type.rwPLUGIN_BINMESH: 
                        DebugChunk(_childDepth+1, type.ToString(), child.SectionSize, reader.Position - _fileStart); 
                        children.Add(new RwBinMesh(reader, child)); 
                        break;
                    case Type.rwSTRING:
                        // Taken before RwString reads, so the reported offset points at the
                        // string's body.
                        int  strOffset = reader.Position;
                        RwString str = new RwString(reader, child);
                        DebugChunk(_childDepth+1, type.ToString() + " [" + str.Text + "]", child.SectionSize, strOffset - _fileStart);
                        children.Add(str);
                        break;

                    case Type.rwDATA:
                        if(dataHandler != null)
                        {
                            DebugChunk(_childDepth+1, type.ToString(), child.SectionSize, reader.Position - _fileStart);
                            // The handler must move the reader past the data chunk itself; no
                            // remainder is skipped here.
                            dataHandler(reader, child, dataIdx);
                            dataIdx++;
                            break;
                        }
                        DebugChunk(_childDepth+1, type.ToString(), child.SectionSize, reader.Position - _fileStart); 
                        reader.Advance(child.SectionSize);
                        break;
                    default:
                        DebugChunk(_childDepth+1, type.ToString(), child.SectionSize, reader.Position - _fileStart); 
                        // Types in the enum that have no case, such as rwCLUMP, rwFRAME and most
                        // plugin ids, are skipped whole here.
                        reader.Advance(child.SectionSize);
                        break;
                }
            }
        }

        private void DebugChunk(int indent, string text, int size, int position) { }
    }
}
