/*
 * Builds the byte image of a key manifest in this order: an eight-byte identifier, a header byte
 * mapped from StructVersion, then the version, SVN and ID bytes. Next comes either a list of
 * hashes tagged with usage (StructVersion 1 and up) or a single key hash (version 0), and the
 * signature block comes last. ToBytesLessSignature builds the signed portion and stores its size
 * in the shared len field. ToBytes reads len, so ToBytesLessSignature must run first, or ToBytes
 * writes a size of 0.
 */
using System;
using System.Collections.Generic;

namespace BpmGen2GUI {
    public  class KeyManifest {

        /// <summary>
        /// Holds the size of the signed portion; only ToBytesLessSignature sets it, and ToBytes
        /// reads it.
        /// </summary>
        private ushort len;

        //Helpers
        public byte[] StructureID {
            // Returns a new array on each read, so a caller that changes the returned bytes does
            // not change the identifier.
            get { return new byte[] { 0x5F, 0x5F, 0x4B, 0x45,
                                      0x59, 0x4D, 0x5F, 0x5F }; }
        }

        public byte StructVersion { get; set; }
        public byte KeyManifestVersion { get; set; }
        public byte KMSVN { get; set; }
        public byte KeyManifestID { get; set; }
        public ushort PubKeyHashAlg { get; set; }
        public ushort KeyCount { get; set; }
        public List<HashStructureWithUsage> BPKeys { get; set; }
        public HashStructure BPKey { get; set; }
        public KeySignature KeyManifestSignature { get; set; }

        public KeyManifest () {}

        /// <summary>
        /// Maps StructVersion 0 to 0x10 and every other value to 0x21; for example, StructVersion 1
        /// writes 0x21.
        /// </summary>
        private byte StructIndexToByteMapping (byte structv) {
            byte structIndex;
            if (structv == 0x00) {
                structIndex = 0x10;
            } else {
                structIndex = 0x21;
            }
            return structIndex;
        }

        public byte[] ToBytes () {
            List<byte> rlist = new List<byte>();

            rlist.AddRange(StructureID);
            rlist.Add(StructIndexToByteMapping(StructVersion));
            if (StructVersion.Equals(0x01)) {
                //Fill with reserved bytes
                rlist.AddRange(new byte[] { 0x00, 0x00, 0x00 });
                //add size
                rlist.AddRange(BitConverter.GetBytes(len));
                //Fill with reserved bytes
                rlist.AddRange(new byte[] { 0x00, 0x00, 0x00 });
            }
            rlist.Add(KeyManifestVersion);
            rlist.Add(KMSVN);
            rlist.Add(KeyManifestID);

            // KeyCount is written as stored, whatever number of entries BPKeys holds. BPKeys must
            // be non-null on this path, and BPKey must be non-null in the version 0 branch.
            if (StructVersion >= 0x01) {
                rlist.AddRange(Utilities.LE16(PubKeyHashAlg));
                rlist.AddRange(Utilities.LE16(KeyCount));
                foreach (HashStructureWithUsage c in BPKeys) {
                    rlist.AddRange(c.ToBytes());
                }
            } else {
                if (StructVersion != 0x00) {
                    rlist.AddRange(Utilities.LE16(PubKeyHashAlg));
                }
                rlist.AddRange(BPKey.ToBytes());
            }

            rlist.AddRange(KeyManifestSignature.ToBytes());

            return rlist.ToArray();
        }
        public byte[] ToBytesLessSignature () {
            List<byte> rlist = new List<byte>();

            rlist.AddRange(StructureID);
            rlist.Add(StructIndexToByteMapping(StructVersion));
            if (StructVersion.Equals(0x01)) {
                //Fill with reserved bytes
                rlist.AddRange(new byte[] { 0x00, 0x00, 0x00 });
                //Fill with reserved bytes
                rlist.AddRange(new byte[] { 0x00, 0x00, 0x00 });
            }
            rlist.Add(KeyManifestVersion);
            rlist.Add(KMSVN);
            rlist.Add(KeyManifestID);
            if (StructVersion >= 0x01) {
                rlist.AddRange(Utilities.LE16(PubKeyHashAlg));
                rlist.AddRange(Utilities.LE16(KeyCount));
                foreach (HashStructureWithUsage b in BPKeys) {
                    rlist.AddRange(b.ToBytes());
                }
            } else {
                if (StructVersion != 0x00) {
                    rlist.AddRange(Utilities.LE16(PubKeyHashAlg));
                }
                rlist.AddRange(BPKey.ToBytes());
            }

            // fill size with remaining bytes + 2 for signature scheme
            if (StructVersion >= 0x01) {
                // The six reserved bytes are already in the list, so len counts them plus the
                // 2-byte size inserted next: 60 bytes here gives a len of 62, which is the length
                // of the returned array. Index 12 falls right after the identifier, the header
                // byte and the first three reserved bytes, the same place ToBytes writes the size.
                if (rlist.Count <= UInt16.MaxValue & rlist.Count >= 0) {
                    len = (ushort)(rlist.Count + 2);
                }
                rlist.InsertRange(12, BitConverter.GetBytes(len));
            }
            return rlist.ToArray();
        }
    }
}
