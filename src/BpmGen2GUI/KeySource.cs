/*
 * Fixed set of BPM key file kinds that behaves like an enum: three shared instances wrap the
 * nested enum, and callers that compare references against PemFile, BinaryFile or DigestFile
 * depend on getting these instances, as Default does.
 */
using System;

namespace BpmGen2GUI
{
    public class KeySource
    {
        public enum BpmKeySourceEnum
        {
            PEM,
            Binary,
            Digest,
        };

        public BpmKeySourceEnum Value;
        private KeySource(BpmKeySourceEnum v) { Value = v; }

        public KeySource() { Value = BpmKeySourceEnum.PEM; }

        public override String ToString()
        {
            return Value.ToString() + " File";
        }

        /// <summary>
        /// Compares Value; a null or non-KeySource argument ends in the caught exception and
        /// returns false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            try
            {
                return this.Value == (obj as KeySource).Value;
            }
            catch { return false; }
        }

        public static KeySource Default { get { return PemFile; } }

        private static KeySource pemFile = new KeySource(BpmKeySourceEnum.PEM);
        public static KeySource PemFile { get { return pemFile; } }

        private static KeySource binaryFile = new KeySource(BpmKeySourceEnum.Binary);
        public static KeySource BinaryFile { get { return binaryFile; } }

        private static KeySource digestFile = new KeySource(BpmKeySourceEnum.Digest);
        public static KeySource DigestFile { get { return digestFile; } }
    }
}
