/*
 * Shared base for parsed chunks: holds the parsed children in file order and looks them up by
 * exact runtime type.
 */
using System;
using System.Collections;

using Microsoft.DirectX;

using GtaToFps.Data;
using GtaToFps.Utils;

namespace GtaToFps.Importer.RwTypes
{
    public class RwBase
    {
        protected ArrayList Children = new ArrayList();

        /// <summary>
        /// Matches only the exact type, not subclasses, and counts from 0. For example, with
        /// [RwString, RwAtomic, RwString], idx 1 for RwString returns the third child. It returns
        /// null when too few match.
        /// </summary>
        public object GetChild(Type type, int idx)
        {
            foreach(object child in Children)
            {
                if(child.GetType() == type)
                {
                    if (idx == 0)
                        return child;
                    idx--;
                }
            }
            return null;
        }
        public int ChildCount(Type type)
        {
            int count = 0;
            foreach(object child in Children)
                if(child.GetType() == type)
                    count++;
            return count;
        }
    }
}
