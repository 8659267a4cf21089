/*
 * Wraps TPM_ALG_ID values as selectable key types and signature schemes, giving each a display
 * name, equality by value and a shared static instance. Both classes compare by Value, so a newly
 * constructed instance equals the matching static one.
 */
using System;

namespace BpmGen2GUI {
    public class KmSignatureKeyType {
        public KmSignatureKeyType () {
            Value = TPM_ALG_ID.TPM_ALG_RSA;
        }

        public KmSignatureKeyType (TPM_ALG_ID v) {
            Value = v;
        }
        public TPM_ALG_ID Value;

        public override string ToString () {
            // Only ECC maps to "ECC/SM2"; every other algorithm, not just RSA, displays as "RSA".
            if (Value == TPM_ALG_ID.TPM_ALG_ECC) {
                return "ECC/SM2";
            }
            return "RSA";
        }

        /// <summary>
        /// A null obj, or one of another type, makes the as-cast give null; the
        /// NullReferenceException that follows is caught and turned into false.
        /// </summary>
        public override bool Equals (Object obj) {
            try {
                return Value == (obj as KmSignatureKeyType).Value;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Equals here is the static object.Equals. It returns true for two nulls or the same
        /// reference and false when only one side is null; otherwise it calls the override above,
        /// so comparing against null does not throw.
        /// </summary>
        public static bool operator == (KmSignatureKeyType a, KmSignatureKeyType b) {
            return Equals(a, b);
        }

        public static bool operator != (KmSignatureKeyType a, KmSignatureKeyType b) {
            return !Equals(a, b);
        }

        /// <summary>
        /// Default returns the same shared instance as RSA, so the two are equal by reference.
        /// </summary>
        public static KmSignatureKeyType Default { get { return RSA; } }

        public static KmSignatureKeyType RSA { get { return rsa; } }
        private static KmSignatureKeyType rsa = new KmSignatureKeyType(TPM_ALG_ID.TPM_ALG_RSA);

        public static KmSignatureKeyType ECC { get { return ecc; } }
        private static KmSignatureKeyType ecc = new KmSignatureKeyType(TPM_ALG_ID.TPM_ALG_ECC);
    }

    public class KmSignatureScheme {
        public KmSignatureScheme () {
            // An instance built without an argument holds TPM_ALG_ERROR, the same value as NONE,
            // while the static Default is RSASSA.
            Value = TPM_ALG_ID.TPM_ALG_ERROR;
        }

        public KmSignatureScheme (TPM_ALG_ID v) {
            Value = v;
        }
        public TPM_ALG_ID Value;

        /// <summary>
        /// Any value not matched here, including TPM_ALG_ERROR, displays as "NONE".
        /// </summary>
        public override string ToString () {
            if (Value == TPM_ALG_ID.TPM_ALG_RSASSA) {
                return "RSASSA";
            }
            if (Value == TPM_ALG_ID.TPM_ALG_RSAPSS) {
                return "RSAPSS";
            }
            if (Value == TPM_ALG_ID.TPM_ALG_ECDSA) {
                return "ECDSA";
            }
            if (Value == TPM_ALG_ID.TPM_ALG_SM2) {
                return "SM2";
            }
            return "NONE";
        }

        public override bool Equals (Object obj) {
            try {
                return Value == (obj as KmSignatureScheme).Value;
            } catch {
                return false;
            }
        }

        public static bool operator == (KmSignatureScheme a, KmSignatureScheme b) {
            return Equals(a, b);
        }

        public static bool operator != (KmSignatureScheme a, KmSignatureScheme b) {
            return !Equals(a, b);
        }

        public static KmSignatureScheme Default { get { return rsassa; } }

        public static KmSignatureScheme NONE { get { return none; } }
        private static KmSignatureScheme none = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_ERROR);

        public static KmSignatureScheme RSASSA { get { return rsassa; } }
        private static KmSignatureScheme rsassa = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_RSASSA);

        public static KmSignatureScheme RSAPSS { get { return rsapss; } }
        private static KmSignatureScheme rsapss = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_RSAPSS);

        public static KmSignatureScheme ECDSA { get { return ecdsa; } }
        private static KmSignatureScheme ecdsa = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_ECDSA);

        public static KmSignatureScheme SM2 { get { return sm2; } }
        private static KmSignatureScheme sm2 = new KmSignatureScheme(TPM_ALG_ID.TPM_ALG_SM2);
    }

}
