/*
 * Serializes the public keys and signatures that go into the key manifest's signature block.
 * KeySignature holds them through IPublicKey and ISignature and appends whatever their ToBytes
 * returns. Each one starts with a version byte and the 16-bit key size.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BpmGen2GUI {
    public class RsaPublicKey : IPublicKey {
        //Version added here to match TPM2.0 spec, info not directly
        //included in many signature schemes
        public byte Version { get; set; }
        public ushort KeySize { get; set; }
        public uint Exponent { get; set; }
        public byte[] Modulus { get; set; }

        /// <summary>
        /// Writes the version, key size and 32-bit exponent, then Modulus passed through
        /// Utilities.ReverseBytes; no separate length is written before the modulus.
        /// </summary>
        public byte[] ToBytes () {
            List<byte> rlist = new List<byte>() { Version };
            rlist.AddRange(Utilities.LE16(KeySize));
            rlist.AddRange(Utilities.LE32(Exponent));
            rlist.AddRange(Utilities.ReverseBytes(Modulus));
            return rlist.ToArray();
        }
    }

    public class EccPublicKey : IPublicKey {
        //Version added here to match TPM2.0 spec, info not directly
        //included in many signature schemes
        public byte Version { get; set; }
        public ushort KeySize { get; set; }
        public byte[] Qx { get; set; }
        public byte[] Qy { get; set; }

        /// <summary>
        /// Qx and Qy each pass through Utilities.ReverseBytes and are written back to back with no
        /// length between them, so their sizes come only from the arrays themselves.
        /// </summary>
        public byte[] ToBytes () {
            List<byte> rlist = new List<byte>() { Version };
            rlist.AddRange(Utilities.LE16(KeySize));
            rlist.AddRange(Utilities.ReverseBytes(Qx));
            rlist.AddRange(Utilities.ReverseBytes(Qy));
            return rlist.ToArray();
        }
    }

    public class RsassaSignature : ISignature {
        public byte Version { get; set; }
        public ushort KeySize { get; set; }
        public ushort HashAlg { get; set; }

        public byte[] Signature { get; set; }

        /// <summary>
        /// Unlike the other blocks here, this one appends the signature bytes as stored, without
        /// ReverseBytes, after the hash algorithm.
        /// </summary>
        public byte[] ToBytes () {
            List<byte> rlist = new List<byte>() { Version };
            rlist.AddRange(Utilities.LE16(KeySize));
            rlist.AddRange(Utilities.LE16(HashAlg));
            rlist.AddRange(Signature);
            return rlist.ToArray();
        }
    }

    public class EcSignature : ISignature {
        public byte Version { get; set; }
        public ushort KeySize { get; set; }
        public ushort HashAlg { get; set; }
        public byte[] r { get; set; }
        public byte[] s { get; set; }

        /// <summary>
        /// Uses the same header as the RSASSA block, then writes r and s, each passed through
        /// ReverseBytes.
        /// </summary>
        public byte[] ToBytes () {
            List<byte> rlist = new List<byte>() { Version };
            rlist.AddRange(Utilities.LE16(KeySize));
            rlist.AddRange(Utilities.LE16(HashAlg));
            rlist.AddRange(Utilities.ReverseBytes(r));
            rlist.AddRange(Utilities.ReverseBytes(s));
            return rlist.ToArray();
        }
    }
}
