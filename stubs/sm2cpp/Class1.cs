// Stand-in for the outside SM2 library sm2cpp, which is not available here.
// It does the real work on BouncyCastle's SM2 (curve sm2p256v1, SM3 digest) and
// keeps the library's calling form: coordinates and signature halves come back
// as 32 little-endian bytes, which the callers reverse.
using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace sm2cpp
{
    public class Class1
    {
        public void CreateKeys(string privateKeyFile, string publicKeyFile)
        {
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(GMObjectIdentifiers.sm2p256v1, new SecureRandom()));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            WritePem(privateKeyFile, pair.Private);
            WritePem(publicKeyFile, pair.Public);
        }

        public int ReadPublicKey(string publicKeyFile, ref byte[] x, ref byte[] y)
        {
            ECPublicKeyParameters key;
            try
            {
                key = ReadPem(publicKeyFile) as ECPublicKeyParameters;
            }
            catch (Exception)
            {
                return 1;
            }
            if (key == null || !GMObjectIdentifiers.sm2p256v1.Equals(key.PublicKeyParamSet))
            {
                return 1;
            }
            x = LittleEndian(key.Q.AffineXCoord.ToBigInteger());
            y = LittleEndian(key.Q.AffineYCoord.ToBigInteger());
            return 0;
        }

        public byte[] Sign(byte[] data, string privateKeyFile, ref byte[] r, ref byte[] s)
        {
            object key = ReadPem(privateKeyFile);
            ECPrivateKeyParameters privateKey = (key as AsymmetricCipherKeyPair)?.Private as ECPrivateKeyParameters ?? key as ECPrivateKeyParameters;
            if (privateKey == null)
            {
                throw new InvalidDataException("No SM2 private key in " + privateKeyFile);
            }
            SM2Signer signer = new SM2Signer();
            signer.Init(true, new ParametersWithRandom(privateKey, new SecureRandom()));
            signer.BlockUpdate(data, 0, data.Length);
            byte[] signature = signer.GenerateSignature();
            Asn1Sequence sequence = Asn1Sequence.GetInstance(signature);
            r = LittleEndian(DerInteger.GetInstance(sequence[0]).Value);
            s = LittleEndian(DerInteger.GetInstance(sequence[1]).Value);
            return signature;
        }

        private static byte[] LittleEndian(BigInteger value)
        {
            return value.ToByteArrayUnsigned().Reverse().Concat(new byte[32]).Take(32).ToArray();
        }

        private static object ReadPem(string file)
        {
            using (TextReader reader = File.OpenText(file))
            {
                return new PemReader(reader).ReadObject();
            }
        }

        private static void WritePem(string file, AsymmetricKeyParameter key)
        {
            using (TextWriter writer = File.CreateText(file))
            {
                new PemWriter(writer).WriteObject(key);
            }
        }
    }
}
