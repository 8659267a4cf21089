/*
 * Mutable set of signing choices with defaults: internal source, no platform rules, SHA-256,
 * default key type and scheme, and key size 2048.
 */
namespace BpmGen2GUI
{
    public class SignatureConfiguration
    {
        public KmSignatureSource Source = KmSignatureSource.Internal;
        public PlatformRules platformRules = PlatformRules.None;
        public HashAlgorithm HashAlg = HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA256);
        public KmSignatureKeyType KeyType = KmSignatureKeyType.Default;
        public KmSignatureScheme Scheme = KmSignatureScheme.Default;
        public int KeySize = 2048;

        /// <summary>
        /// File names start empty rather than null, so callers can compare or test them without
        /// null checks.
        /// </summary>
        public string PublicKeyFilename = string.Empty;
        public string PrivateKeyFilename = string.Empty;
        public string BatchFilename = string.Empty;
        public string DataFilename = string.Empty;
        public string SignatureFilename = string.Empty;

        public string SigDataType = "BPM Body";
    }
}
