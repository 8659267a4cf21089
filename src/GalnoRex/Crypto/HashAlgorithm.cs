/*
 * A TPM hash algorithm identified only by its TPM_ALG_ID. Six shared instances cover SHA-1,
 * SHA-256, SHA-384, SHA-512, SM3 and NULL. Equality, hashing and the == operators all compare Id,
 * so an instance built by a serializer through the public constructor matches the shared one.
 * ToString gives the name shown in lists, and the same name is passed to BouncyCastle's
 * DigestUtilities to compute a digest.
 */
using System.Linq;
using BpmGen2GUI;
using Org.BouncyCastle.Security;

namespace GalnoRex.Crypto
{
    /// <summary>
    /// A TPM hash algorithm, equal by its TPM_ALG_ID.
    /// </summary>
    public class HashAlgorithm
    {
        private static readonly HashAlgorithm sha1 = new HashAlgorithm(TPM_ALG_ID.TPM_ALG_SHA1);
        private static readonly HashAlgorithm sha256 = new HashAlgorithm(TPM_ALG_ID.TPM_ALG_SHA256);
        private static readonly HashAlgorithm sha384 = new HashAlgorithm(TPM_ALG_ID.TPM_ALG_SHA384);
        private static readonly HashAlgorithm sha512 = new HashAlgorithm(TPM_ALG_ID.TPM_ALG_SHA512);
        private static readonly HashAlgorithm sm3 = new HashAlgorithm(TPM_ALG_ID.TPM_ALG_SM3_256);
        private static readonly HashAlgorithm none = new HashAlgorithm(TPM_ALG_ID.TPM_ALG_NULL);

        public HashAlgorithm()
        {
        }

        private HashAlgorithm(TPM_ALG_ID id)
        {
            Id = id;
        }

        public TPM_ALG_ID Id { get; set; }

        public static HashAlgorithm Sha1 { get { return sha1; } }
        public static HashAlgorithm Sha256 { get { return sha256; } }
        public static HashAlgorithm Sha384 { get { return sha384; } }
        public static HashAlgorithm Sha512 { get { return sha512; } }
        public static HashAlgorithm Sm3 { get { return sm3; } }
        public static HashAlgorithm Null { get { return none; } }

        /// <summary>
        /// A new array is built on each call, so callers can't change a shared list; NULL is left
        /// out.
        /// </summary>
        public static HashAlgorithm[] SupportedHashAlgorithms
        {
            get { return new[] { Sha1, Sha256, Sha384, Sha512, Sm3 }; }
        }

        public static HashAlgorithm FromId(TPM_ALG_ID id)
        {
            // An id outside the five supported ones and NULL gives null.
            return SupportedHashAlgorithms.Concat(new[] { Null }).FirstOrDefault(h => h.Id == id);
        }

        public byte[] ComputeHash(byte[] data)
        {
            // The digest is chosen by the display name from ToString, so changing a name there
            // changes the digest that is looked up.
            return DigestUtilities.CalculateDigest(ToString(), data);
        }

        public override string ToString()
        {
            switch (Id)
            {
                case TPM_ALG_ID.TPM_ALG_SHA1: return "SHA-1";
                case TPM_ALG_ID.TPM_ALG_SHA256: return "SHA-256";
                case TPM_ALG_ID.TPM_ALG_SHA384: return "SHA-384";
                case TPM_ALG_ID.TPM_ALG_SHA512: return "SHA-512";
                case TPM_ALG_ID.TPM_ALG_SM3_256: return "SM3";
                default: return "NULL";
            }
        }

        public override bool Equals(object obj)
        {
            return obj is HashAlgorithm && ((HashAlgorithm)obj).Id == Id;
        }

        public override int GetHashCode()
        {
            return (int)Id;
        }

        public static bool operator ==(HashAlgorithm a, HashAlgorithm b)
        {
            // The static object.Equals makes two nulls equal and a null and an instance unequal
            // before it calls the override.
            return Equals(a, b);
        }

        public static bool operator !=(HashAlgorithm a, HashAlgorithm b)
        {
            return !Equals(a, b);
        }
    }
}
