using System;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto;

namespace BpmGen2GUI
{
    public class KmSignatureKeyType
    {
        public TPM_ALG_ID Value;
        private KmSignatureKeyType(TPM_ALG_ID v) { Value = v; }

        public KmSignatureKeyType() { Value = TPM_ALG_ID.TPM_ALG_RSA; }

        public override String ToString()
        {
            switch (Value)
            {
                case TPM_ALG_ID.TPM_ALG_RSA: return "RSA";
                case TPM_ALG_ID.TPM_ALG_ECC: return "ECC";
                default: return "Unknown";
            }
        }

        public override bool Equals(System.Object obj)
        {
            try
            {
                return this.Value == (obj as KmSignatureKeyType).Value;
            }
            catch { return false; }
        }

        public static KmSignatureKeyType Default { get { return RSA; } }

        private static KmSignatureKeyType rSA = new KmSignatureKeyType(TPM_ALG_ID.TPM_ALG_RSA);
        public static KmSignatureKeyType RSA { get { return rSA; } }

        private static KmSignatureKeyType ecc = new KmSignatureKeyType(TPM_ALG_ID.TPM_ALG_ECC);
        public static KmSignatureKeyType ECC { get { return ecc; } }
    }
}
