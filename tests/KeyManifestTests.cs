/*
 * Builds key manifests through KMConfigurationFile and checks the bytes each build writes: the
 * header, the stored hash of each authorized key, and a signature that a separate BouncyCastle
 * verifier accepts, for RSASSA, ECDSA and externally made SM2 signatures. RsaKeyManifest writes
 * PEM key files into the per-test working directory and returns a manifest that names them, so
 * every build reads its keys from there. Other tests save a .kmDef and open it again, either
 * directly or through MainScreen, and require the rebuilt binary to match byte for byte. The rest
 * edit keys on the KM screen, or break one setting at a time and expect a BpmGen2Exception and no
 * output file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalnoRex.Crypto;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Xunit;
using BigInteger = Org.BouncyCastle.Math.BigInteger;

namespace BpmGen2GUI.Tests
{
    public class KeyManifestTests : ProgramTest
    {
        /// <summary>
        /// Static fields are created once and shared by every test in the class, even though xUnit
        /// makes a new instance for each test; each test writes these keys again into its own
        /// working directory.
        /// </summary>
        private static readonly AsymmetricCipherKeyPair KmRsaKey = GenerateRsa();
        private static readonly AsymmetricCipherKeyPair BpmRsaKey = GenerateRsa();

        /// <summary>
        /// A 2048-bit modulus gives the 256-byte signature that the RSASSA test reads from the end
        /// of the binary.
        /// </summary>
        private static AsymmetricCipherKeyPair GenerateRsa()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return generator.GenerateKeyPair();
        }

        /// <summary>
        /// File.CreateText replaces an existing file, so this throws if a previous build still
        /// holds that key file open.
        /// </summary>
        private void WritePem(string name, object key)
        {
            using (TextWriter writer = File.CreateText(PathOf(name)))
            {
                new PemWriter(writer).WriteObject(key);
            }
        }

        // A KM signed with RSASSA as the KM screen fills it: one BPM key (usage BPM) given as an RSA public PEM.
        private KMConfigurationFile RsaKeyManifest()
        {
            WritePem("km_pri.pem", KmRsaKey.Private);
            WritePem("km_pub.pem", KmRsaKey.Public);
            WritePem("bpm_pub.pem", BpmRsaKey.Public);
            // kmID, kmRevision and kmSVN get the distinct values 1, 2 and 3, so the round-trip
            // test can tell them apart after reading them back.
            KMConfigurationFile km = new KMConfigurationFile { kmID = 1, kmRevision = 2, kmSVN = 3, kmSigKeyType = KmSignatureKeyType.RSA, kmSigScheme = KmSignatureScheme.RSASSA, kmSigPubKeyFilename = "km_pub.pem", kmSigPrivateKeyFilename = "km_pri.pem" };
            // KeyEntry takes usage, hash algorithm and file name in that order; the round-trip
            // test reads them back as Usage, Hash and Filename.
            km.KeyEntries.Add(new KeyEntry(1, HashAlgorithm.Sha256, "bpm_pub.pem"));
            return km;
        }

        [Fact]
        public void RsassaKeyManifestIsBuiltAndSigned()
        {
            RsaKeyManifest().BuildNew(PathOf("km.bin"));

            byte[] km = File.ReadAllBytes(PathOf("km.bin"));
            Assert.Equal("__KEYM__", System.Text.Encoding.ASCII.GetString(km, 0, 8));
            Assert.Equal(0x21, km[8]);
            // ToByteArrayUnsigned gives the modulus big-endian, and reversing it gives the
            // little-endian form whose SHA-256 must sit at offsets 36 to 67 of the binary.
            byte[] bpmModulus = ((RsaKeyParameters)BpmRsaKey.Public).Modulus.ToByteArrayUnsigned().Reverse().ToArray();
            Assert.Equal(HashAlgorithm.Sha256.ComputeHash(bpmModulus), km.Skip(36).Take(32).ToArray());

            // BitConverter reads the two bytes at offset 12 in host byte order, little-endian on
            // common hosts, as the length of the signed prefix; the verifier hashes exactly that
            // many bytes from the start of the file.
            int signedLength = BitConverter.ToUInt16(km, 12);
            ISigner verifier = SignerUtilities.GetSigner("SHA256withRSA");
            verifier.Init(false, KmRsaKey.Public);
            verifier.BlockUpdate(km, 0, signedLength);
            // A 2048-bit RSA signature is 256 bytes long, so the last 256 bytes of the file are
            // taken as the signature.
            Assert.True(verifier.VerifySignature(km.Skip(km.Length - 256).ToArray()));
        }

        [Fact]
        public void KeyFilesCanBeWrittenAgainAfterABuildAndAfterOneThatFailedOnThem()
        {
            // The first pass breaks the BPM public key and the second pass breaks the KM private
            // key, so both files a build reads must be released after a failed read.
            foreach (string name in new[] { "bpm_pub.pem", "km_pri.pem" })
            {
                KMConfigurationFile km = RsaKeyManifest();
                // The body "!" is not valid Base64, so reading this PEM throws inside BuildNew.
                File.WriteAllText(PathOf(name), "-----BEGIN PUBLIC KEY-----\n!\n-----END PUBLIC KEY-----\n");
                Assert.ThrowsAny<Exception>(() => km.BuildNew(PathOf("km.bin")));

                // The key files are written anew: this fails while the program still holds one of them open.
                RsaKeyManifest().BuildNew(PathOf("km.bin"));
            }
        }

        [Fact]
        public void EcdsaKeyManifestHasFullWidthFieldsAndIsSigned()
        {
            // A fixed P-256 key whose X coordinate begins with a zero byte: the KM key, and the BPM key whose hash the KM holds.
            ECPrivateKeyParameters key = new ECPrivateKeyParameters("EC", new BigInteger("e98fec185178e915888bbf8e2de41237064a61a79e2bc94174e4eabf1a4894a6", 16), SecObjectIdentifiers.SecP256r1);
            // The public point is computed as G·D and normalized, so its affine X and Y
            // coordinates can be read below.
            ECPublicKeyParameters publicKey = new ECPublicKeyParameters("EC", key.Parameters.G.Multiply(key.D).Normalize(), SecObjectIdentifiers.SecP256r1);
            WritePem("km_pri.pem", key);
            WritePem("km_pub.pem", publicKey);
            KMConfigurationFile file = new KMConfigurationFile { kmSigKeyType = KmSignatureKeyType.ECC, kmSigScheme = KmSignatureScheme.ECDSA, kmSigKeySize = 256, kmSigPubKeyFilename = "km_pub.pem", kmSigPrivateKeyFilename = "km_pri.pem" };
            // The KM public key also serves as the one authorized key, so the stored hash can be
            // checked against the same coordinates.
            file.KeyEntries.Add(new KeyEntry(1, HashAlgorithm.Sha256, "km_pub.pem"));

            file.BuildNew(PathOf("km.bin"));

            byte[] km = File.ReadAllBytes(PathOf("km.bin"));
            int signedLength = BitConverter.ToUInt16(km, 12);
            // Everything after the signed prefix must be 3 + 3 + 64 + 2 + 5 + 64 = 141 bytes for a
            // 256-bit key, and the last 64 of those are the signature read below.
            Assert.Equal(3 + 3 + 64 + 2 + 5 + 64, km.Length - signedLength);
            // AsUnsignedByteArray pads each coordinate to 32 bytes and keeps the leading zero.
            // After reversal to little-endian, that zero sits at x[31], which the next line
            // checks, and the expected hash covers all 64 bytes, X then Y.
            byte[] x = BigIntegers.AsUnsignedByteArray(32, publicKey.Q.AffineXCoord.ToBigInteger()).Reverse().ToArray();
            byte[] y = BigIntegers.AsUnsignedByteArray(32, publicKey.Q.AffineYCoord.ToBigInteger()).Reverse().ToArray();
            Assert.Equal(0, x[31]);
            Assert.Equal(HashAlgorithm.Sha256.ComputeHash(x.Concat(y).ToArray()), km.Skip(36).Take(32).ToArray());
            ECDsaSigner verifier = new ECDsaSigner();
            verifier.Init(false, publicKey);
            // ECDsaSigner works on a digest, so the test computes the SHA-256 of the signed prefix
            // itself.
            byte[] digest = HashAlgorithm.Sha256.ComputeHash(km.Take(signedLength).ToArray());
            // The last 64 bytes hold r and then s, 32 bytes each in little-endian order, so each
            // half is reversed before it is read as a positive BigInteger.
            BigInteger r = new BigInteger(1, km.Skip(km.Length - 64).Take(32).Reverse().ToArray());
            BigInteger s = new BigInteger(1, km.Skip(km.Length - 32).Reverse().ToArray());
            Assert.True(verifier.VerifySignature(digest, r, s));
        }

        [Fact]
        public void Sm2KeyManifestHoldsTheExternalSignature()
        {
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(GMObjectIdentifiers.sm2p256v1, new SecureRandom()));
            AsymmetricCipherKeyPair key = generator.GenerateKeyPair();
            WritePem("km_pub.pem", key.Public);
            // The test writes the signature into the file that kmSigSigFilename names. The batch
            // command is /bin/true, which exits successfully without doing anything.
            KMConfigurationFile file = new KMConfigurationFile { kmSigKeyType = KmSignatureKeyType.ECC, kmSigScheme = KmSignatureScheme.SM2, kmSigKeySize = 256, kmSigHashAlg = HashAlgorithm.Sm3, kmSigPubKeyFilename = "km_pub.pem",
                kmSigSource = KmSignatureSource.External, kmSigBatchFilename = "/bin/true", kmSigDataFilename = "data.bin", kmSigSigFilename = "sig.bin", kmExternalDataContext = KMConfigurationFile.KmBody };
            file.KeyEntries.Add(new KeyEntry(1, HashAlgorithm.Sha256, "km_pub.pem"));

            // The external signer's part: sign the data file that the first build writes, then build again.
            File.WriteAllBytes(PathOf("data.bin"), new byte[0]);
            // On the first pass data.bin is still empty, so the signature made then is overwritten
            // on the second pass, which signs the data the first build wrote and rebuilds with a
            // matching signature.
            for (int i = 0; i < 2; i++)
            {
                SM2Signer signer = new SM2Signer();
                signer.Init(true, key.Private);
                byte[] data = File.ReadAllBytes(PathOf("data.bin"));
                signer.BlockUpdate(data, 0, data.Length);
                File.WriteAllBytes(PathOf("sig.bin"), signer.GenerateSignature());
                file.BuildNew(PathOf("km.bin"));
            }

            byte[] km = File.ReadAllBytes(PathOf("km.bin"));
            int signedLength = BitConverter.ToUInt16(km, 12);
            SM2Signer verifier = new SM2Signer();
            verifier.Init(false, key.Public);
            verifier.BlockUpdate(km, 0, signedLength);
            // SM2Signer verifies a DER SEQUENCE of two INTEGERs, so the raw little-endian r and s
            // from the file's last 64 bytes are reversed and re-encoded in that form.
            DerInteger r = new DerInteger(new BigInteger(1, km.Skip(km.Length - 64).Take(32).Reverse().ToArray()));
            DerInteger s = new DerInteger(new BigInteger(1, km.Skip(km.Length - 32).Reverse().ToArray()));
            Assert.True(verifier.VerifySignature(new DerSequence(r, s).GetEncoded()));
        }

        [Fact]
        public void StructVersion10KmDefOpensWithItsBpmKeyAndBuildsTheSameBinary()
        {
            // This manifest is saved with structVersion 0, and the binary built from it in memory
            // is the reference the reopened file must reproduce.
            KMConfigurationFile km = RsaKeyManifest();
            km.structVersion = 0;
            km.WorkingFilePath = PathOf("v10.kmDef");
            km.Save();
            km.BuildNew(PathOf("before.bin"));

            // A new KM is put on screen first, and then the saved file is opened through
            // MainScreen, so the assertions see what the KM screen shows after loading it.
            MainScreen.Instance.OpenNewKMConfigurationFile();
            MainScreen.Instance.OpenAndDisplayConfigurationFile(typeof(KMConfigurationFile), PathOf("v10.kmDef"));
            ((KMConfigurationFile)MainScreen.Instance.CurrentFile).BuildNew(PathOf("after.bin"));

            Assert.Equal("bpm_pub.pem", Find<BrowseForFile>(MainScreen.Instance, "bffBpmPubKey").bffFilename);
            Assert.Equal(File.ReadAllBytes(PathOf("before.bin")), File.ReadAllBytes(PathOf("after.bin")));
        }

        [Fact]
        public void DeleteOnTheKMScreenShowsTheLastKeyLeftAndBuildsTheKeysLeft()
        {
            KMConfigurationFile saved = RsaKeyManifest();
            saved.WorkingFilePath = PathOf("km.kmDef");
            saved.Save();
            MainScreen.Instance.OpenAndDisplayConfigurationFile(typeof(KMConfigurationFile), PathOf("km.kmDef"));
            // This adds two keys to the one the saved KM already holds. Both use the KM public key
            // file; the first is marked FPM and the second ACM.
            foreach (string usage in new[] { "ckFPM", "ckACM" })
            {
                Click(MainScreen.Instance, "btnAddKey");
                Find<BrowseForFile>(MainScreen.Instance, "bffBpmPubKey").bffFilename = "km_pub.pem";
                Find<CheckBox>(MainScreen.Instance, usage).Checked = true;
            }

            // One delete removes the key added last, which leaves the BPM and FPM keys; the screen
            // must then show the FPM key, as the checks below require.
            Click(MainScreen.Instance, "btnDelKey");
            ((KMConfigurationFile)MainScreen.Instance.CurrentFile).BuildNew(PathOf("km.bin"));

            Assert.Equal("2", Find<TextBox>(MainScreen.Instance, "tbNumKeys").Text);
            Assert.True(Find<CheckBox>(MainScreen.Instance, "ckFPM").Checked && !Find<CheckBox>(MainScreen.Instance, "ckACM").Checked);
            byte[] km = File.ReadAllBytes(PathOf("km.bin"));
            byte[] kmModulus = ((RsaKeyParameters)KmRsaKey.Public).Modulus.ToByteArrayUnsigned().Reverse().ToArray();
            // With two keys left, bytes 22, 24 and 68 must read 2, 1 and 2. Offsets 80 to 111 must
            // hold the SHA-256 of the KM key's little-endian modulus, which is the file the FPM
            // entry names.
            Assert.Equal(new byte[] { 2, 1, 2 }, new[] { km[22], km[24], km[68] });
            Assert.Equal(HashAlgorithm.Sha256.ComputeHash(kmModulus), km.Skip(80).Take(32).ToArray());

            // Two more deletes are issued while two keys remain, and adding a key afterwards must
            // show a count of 1.
            Click(MainScreen.Instance, "btnDelKey");
            Click(MainScreen.Instance, "btnDelKey");
            Click(MainScreen.Instance, "btnAddKey");
            Assert.Equal("1", Find<TextBox>(MainScreen.Instance, "tbNumKeys").Text);
        }

        [Fact]
        public void SavedKmDefOpensWithTheSameFieldsAndBuildsTheSameBinary()
        {
            KMConfigurationFile km = RsaKeyManifest();
            // A non-default platform rule is set so the round trip shows that it is saved and read
            // back.
            km.platformRules = PlatformRules.ServerPlatform;
            km.WorkingFilePath = PathOf("km.kmDef");
            km.Save();
            km.BuildNew(PathOf("before.bin"));

            KMConfigurationFile read = (KMConfigurationFile)ConfigurationFile.ReadFromFile(PathOf("km.kmDef"), new List<Type> { typeof(KMConfigurationFile) });
            read.BuildNew(PathOf("after.bin"));

            // Save clears Dirty, and a file that has just been read starts out clean.
            Assert.False(km.Dirty);
            Assert.False(read.Dirty);
            // structVersion reads back as 1, although this test never sets it.
            Assert.Equal(new object[] { (byte)1, (byte)2, (byte)3, (byte)1, "bpm_pub.pem", (byte)1 }, new object[] { read.kmID, read.kmRevision, read.kmSVN, read.structVersion, read.KeyEntries[0].Filename, read.KeyEntries[0].Usage });
            Assert.True(read.kmSigKeyType == KmSignatureKeyType.RSA && read.kmSigScheme == KmSignatureScheme.RSASSA && read.KeyEntries[0].Hash == HashAlgorithm.Sha256);
            Assert.Equal(PlatformRules.ServerPlatform, read.platformRules);
            Assert.Equal(File.ReadAllBytes(PathOf("before.bin")), File.ReadAllBytes(PathOf("after.bin")));
        }

        [Fact]
        public void BuildErrorsAreReportedAndNothingIsWritten()
        {
            // Each case changes one setting of a valid RSASSA KM and gives the start of the
            // message BuildNew must throw. The cases are: no keys, a second key with BPM usage, no
            // scheme, a missing public or private key file, and a 3072 size set against the
            // 2048-bit key.
            var cases = new List<Tuple<Action<KMConfigurationFile>, string>>
            {
                Tuple.Create<Action<KMConfigurationFile>, string>(km => km.KeyEntries.Clear(), "BPM Key file is not set!"),
                Tuple.Create<Action<KMConfigurationFile>, string>(km => km.KeyEntries.Add(new KeyEntry(1, HashAlgorithm.Sha256, "bpm_pub.pem")), "There are multiple BPM keys set"),
                Tuple.Create<Action<KMConfigurationFile>, string>(km => km.kmSigScheme = KmSignatureScheme.NONE, "Signature Scheme is not set!"),
                Tuple.Create<Action<KMConfigurationFile>, string>(km => km.kmSigPubKeyFilename = "missing.pem", "KM Public Key file does not exist!"),
                Tuple.Create<Action<KMConfigurationFile>, string>(km => km.kmSigPrivateKeyFilename = "missing.pem", "KM Private Key file does not exist!"),
                Tuple.Create<Action<KMConfigurationFile>, string>(km => km.kmSigKeySize = 3072, "Signature key size does not match"),
            };
            foreach (var c in cases)
            {
                KMConfigurationFile km = RsaKeyManifest();
                c.Item1(km);
                Assert.StartsWith(c.Item2, Assert.Throws<BpmGen2Exception>(() => km.BuildNew(PathOf("km.bin"))).Message);
                // The working directory is new for this test and nothing here builds km.bin
                // successfully, so its absence shows that no failed build left a file behind.
                Assert.False(File.Exists(PathOf("km.bin")));
            }
        }
    }
}
