using System;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto;

namespace BpmGen2GUI
{
    public class KmSignatureScheme
    {
        public TPM_ALG_ID Value;
        private KmSignatureScheme(TPM_ALG_ID v) { Value = v; }

        public KmSignatureScheme() { Value = TPM_ALG_ID.TPM_ALG_NULL; }

        public override String ToString()
        {
            switch (Value)
            {
                case TPM_ALG_ID.TPM_ALG_RSASSA:
                    return "RSASSA";
                case TPM_ALG_ID.TPM_ALG_RSAPSS:
                    return "RSA-PSS";
                case TPM_ALG_ID.TPM_ALG_SM2:
                    return "SM2";
                case TPM_ALG_ID.TPM_ALG_ECDSA:
                    return "ECDSA";
                default:
                    return "None";
            }
        }

        public override bool Equals(System.Object obj)
        {
            try
            {
                return this.Value == (obj as KmSignatureScheme).Value;
            }
            catch { return false; }
        }

        public static KmSignatureScheme Default { get { return NONE; } }

        private static KmSignatureScheme none = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_NULL);
        public static KmSignatureScheme NONE { get { return none; } }

        private static KmSignatureScheme rsassa = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_RSASSA);
        public static KmSignatureScheme RSASSA { get { return rsassa; } }

        private static KmSignatureScheme rsapss = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_RSAPSS);
        public static KmSignatureScheme RSAPSS { get { return rsapss; } }

        private static KmSignatureScheme sm2 = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_SM2);
        public static KmSignatureScheme SM2 { get { return sm2; } }

        private static KmSignatureScheme ecdsa = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_ECDSA);
        public static KmSignatureScheme ECDSA { get { return ecdsa; } }
    }
}
