/*
 * Immutable record of one manual Ibb entry: the constructor sets all four values, and the private
 * setters stop later changes. DisplayName attributes supply captions to views that read them.
 */
using System;
using System.ComponentModel;

namespace BpmGen2GUI.Models
{
    public class ManualIbb
    {
        [DisplayName("Address")]
        public UInt32 Addr { get; private set; }

        public UInt32 Size { get; private set; }

        [DisplayName("Non-Hashed")]
        public bool NonHashed { get; private set; }

        [DisplayName("Cache Type")]
        public CacheType Cache { get; private set; }

        /// <summary>
        /// Parameters share the property names, so each assignment needs this. to reach the
        /// property.
        /// </summary>
        public ManualIbb(UInt32 Addr, UInt32 Size, bool NonHashed, CacheType Cache)
        {
            this.Addr = Addr;
            this.Size = Size;
            this.NonHashed = NonHashed;
            this.Cache = Cache;
        }
    }
}
