/*
 * Serializes a signature block as a version byte, the key algorithm, the public key's own bytes,
 * the signature scheme and the signature's own bytes. Key and Signature must both be set before
 * ToBytes is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BpmGen2GUI {
    public class KeySignature {
        public byte Version { get; set; }
        public ushort KeyAlg { get; set; }
        public IPublicKey Key { get; set; }
        public ushort SigScheme { get; set; }
        public ISignature Signature { get; set; }

        public byte[] ToBytes () {
            List<byte> rlist = new List<byte>() { Version };
            rlist.AddRange(Utilities.LE16(KeyAlg));
            rlist.AddRange(Key.ToBytes());
            rlist.AddRange(Utilities.LE16(SigScheme));
            rlist.AddRange(Signature.ToBytes());
            return rlist.ToArray();
        }
    }
}
