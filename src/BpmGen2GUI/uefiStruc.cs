/*
 * Declares two enumerations with explicit hex values, so raw numbers cast directly to and from
 * named members.
 */
namespace BpmGen2GUI
{
    public enum StructVer
    {
            /// <summary>
            /// Version1x0 is zero, so it is the default of an unset StructVer.
            /// </summary>
            Version1x0 = 0x0,
            Version2x1 = 0x01,
            Version2x2 = 0x02,
            Version2x3 = 0x03,
            Version2x4 = 0x04,
            Version2x5 = 0x05,
    }

    // Tpm alg id
    public enum TPM_ALG_ID
    {
        TPM_ALG_ERROR = 0x0000,
        TPM_ALG_RSA = 0x0001,
        TPM_ALG_DES = 0x0002,
        TPM_ALG__3DES = 0x0003,
        TPM_ALG_SHA1 = 0x0004,
        TPM_ALG_HMAC = 0x0005,
        TPM_ALG_AES = 0x0006,
        TPM_ALG_MGF1 = 0x0007,
        /// <summary>
        /// Source order does not follow value: XOR at 0x000A precedes KEYEDHASH at 0x0008.
        /// </summary>
        TPM_ALG_XOR = 0x000A,

        TPM_ALG_KEYEDHASH = 0x0008,
        TPM_ALG_SHA256 = 0x000B,
        TPM_ALG_SHA384 = 0x000C,
        TPM_ALG_SHA512 = 0x000D,
        TPM_ALG_WHIRLPOOL512 = 0x000E,
        /// <summary>
        /// Numbers without a member, such as 0x0009, still cast to TPM_ALG_ID, but ToString returns
        /// the number and Enum.IsDefined returns false.
        /// </summary>
        TPM_ALG_NULL = 0x0010,
        TPM_ALG_SM2 = 0x001B,
        TPM_ALG_SM3_256 = 0x0012,
        TPM_ALG_SM4 = 0x0013,
        TPM_ALG_SYMCIPHER = 0x0025,
        TPM_ALG_RSASSA = 0x0014,
        TPM_ALG_RSAES = 0x0015,
        TPM_ALG_RSAPSS = 0x0016,
        TPM_ALG_OAEP = 0x0017,
        TPM_ALG_ECDSA = 0x0018,
        TPM_ALG_ECDH = 0x0019,
        TPM_ALG_KDF1_SP800_56a = 0x0020,
        TPM_ALG_KDF2 = 0x0021,
        TPM_ALG_KDF1_SP80008 = 0x0022,
        TPM_ALG_ECC = 0x0023,
        TPM_ALG_ECDAA = 0x001A,
        TPM_ALG_ECSCHNORR = 0x001C,
        TPM_ALG_ECMQV = 0x001D,
        TPM_ALG_CTR = 0x0040,
        TPM_ALG_OFB = 0x0041,
        TPM_ALG_CBC = 0x0042,
        TPM_ALG_CFB = 0x0043,
        TPM_ALG_ECB = 0x0044,
    }
}
