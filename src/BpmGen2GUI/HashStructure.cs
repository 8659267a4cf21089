/*
 * Serializes a hash digest record made of an algorithm identifier, a 16-bit length taken from the
 * buffer, and the digest bytes, in two byte-order variants chosen by calling ToBytes or ToBytesBE.
 * The subclass with usage writes a 64-bit Usage value in front of the same three fields, and
 * KeyManifest joins these records one after another.
 */
using System.Collections.Generic;
using System.Linq;

namespace BpmGen2GUI {
    public class HashStructure {
        public ushort HashAlg { get; set; }
        /// <summary>
        /// Size is worked out from HashBuffer each time rather than stored: a null buffer reports
        /// 0, and a buffer longer than 65535 bytes wraps in the ushort cast, so 65536 bytes becomes
        /// 0.
        /// </summary>
        public ushort Size {
            get {
                if (HashBuffer != null) {
                    return (ushort)HashBuffer.Length;
                }
                return 0;
            }
        }
        public byte[] HashBuffer { get; set; }

        public HashStructure () {
            HashBuffer = null;
        }

        /// <summary>
        /// Writes HashAlg, then Size, then the raw buffer. HashBuffer must be set first, because
        /// AddRange throws on a null collection.
        /// </summary>
        public virtual byte[] ToBytes () {
            List<byte> rlist = new List<byte>();

            rlist.AddRange(Utilities.LE16(HashAlg));
            rlist.AddRange(Utilities.LE16(Size));
            rlist.AddRange(HashBuffer);
            return rlist.ToArray();
        }

        public virtual byte[] ToBytesBE () {
            List<byte> rlist = new List<byte>();

            rlist.AddRange(Utilities.BE16(HashAlg));
            rlist.AddRange(Utilities.BE16(Size));
            rlist.AddRange(HashBuffer);
            return rlist.ToArray();
        }
    }

    public class HashStructureWithUsage : HashStructure {
        public ulong Usage { get; set; }

        public HashStructureWithUsage () {
            HashBuffer = null;
        }

        public override byte[] ToBytes () {
            List<byte> rlist = new List<byte>();

            rlist.AddRange(Utilities.LE64(Usage));
            rlist.AddRange(Utilities.LE16(HashAlg));
            rlist.AddRange(Utilities.LE16(Size));
            rlist.AddRange(HashBuffer);
            return rlist.ToArray();
        }

        public override byte[] ToBytesBE () {
            List<byte> rlist = new List<byte>();

            rlist.AddRange(Utilities.BE64(Usage));
            rlist.AddRange(Utilities.BE16(HashAlg));
            rlist.AddRange(Utilities.BE16(Size));
            rlist.AddRange(HashBuffer);
            return rlist.ToArray();
        }
    }
}
