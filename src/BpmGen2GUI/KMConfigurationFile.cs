/*
 * Builds and signs a key manifest from the settings held in this configuration. BuildNew checks
 * the key list and file settings, then hashes each listed public key through
 * GenerateBpmHashBuffer. It fills a KeyManifest and its KeySignature, then signs the manifest
 * bytes without their signature. Signing happens either in-process with a PEM private key
 * (SignFile, GetAsymKeyPair) or by handing a data file to an external batch program and reading
 * back the signature file it leaves. RSA and ECC keys are read with BouncyCastle, while SM2 keys
 * and signatures go through sm2cpp.Class1, and the result is written to a given path or one chosen
 * in a save dialog.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Asn1;
using BpmGen2GUI.Properties;

namespace BpmGen2GUI
{
    public class KMConfigurationFile : ConfigurationFile
    {
        #region Public Constants


        public const uint MAX_KEYS = 8;

        #endregion

        #region Private Variables


        /// <summary>
        /// Written into KeySignature.Version by BuildNew.
        /// </summary>
        private byte kmKeySignatureVersion = 16;

        /// <summary>
        /// Version stamped on the RsaPublicKey built for an RSA signing key.
        /// </summary>
        private byte rsaVersion = 16;

        /// <summary>
        /// Version stamped on the RsassaSignature in the RSA branch of BuildNew.
        /// </summary>
        private byte rssaVersion = 16;

        /// <summary>
        /// Version stamped on the EccPublicKey in both the ECDSA and the SM2 branches.
        /// </summary>
        private byte eccVersion = 16;

        /// <summary>
        /// Version stamped on the EcSignature in the ECC branch.
        /// </summary>
        private byte ecSigVersion = 16;

        private ushort rsaKeySize;

        private uint rsaExponent = 0;

        private byte[] rsaModulus;

        private ushort rssaKeySize;

        private ushort rssaHashAlg;

        private byte[] signature;

        private ushort eccKeySize;

        private byte[] eccXCoord;

        private byte[] eccYCoord;

        private ushort ecSigKeySize;

        private ushort ecSigHashAlg;

        private byte[] ecSigR;

        private byte[] ecSigS;

        #endregion

        #region Public Variables

        public bool kmAutoIncrement = false;

        /// <summary>
        /// kmID, kmRevision and kmSVN are copied unchanged into the manifest's KeyManifestID,
        /// KeyManifestVersion and KMSVN fields.
        /// </summary>
        public byte kmID;

        public byte kmRevision;

        public byte kmSVN;

        /// <summary>
        /// Only its Id reaches the manifest, as PubKeyHashAlg; each key entry's own Hash decides
        /// how that key is actually digested.
        /// </summary>
        public HashAlgorithm kmPubKeyHashAlg = HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA256);

        /// <summary>
        /// Names the digest in the BouncyCastle signer string, is the digest applied when an
        /// external signer is given a hash instead of the manifest body, and its Id is recorded as
        /// the signature's HashAlg.
        /// </summary>
        public HashAlgorithm kmSigHashAlg = HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA256);

        /// <summary>
        /// Bit size that must equal the RSA modulus length or the ECC curve field size of the KM
        /// public key, e.g. a 384-bit curve needs 384; for SM2 it is not compared and is written as
        /// the key size directly.
        /// </summary>
        public int kmSigKeySize = 2048;

        public int KeyCount = 0;

        /// <summary>
        /// In memory 0 selects the single-key layout and 1 or more the per-key hash list with
        /// usage; Save and AfterRead map these to the stored values 16 and 33.
        /// </summary>
        public byte structVersion = 1;

        /// <summary>
        /// BuildNew needs exactly one entry whose Usage is odd; in the single-key layout only the
        /// first entry is used.
        /// </summary>
        public List<KeyEntry> KeyEntries = new List<KeyEntry>();

        /// <summary>
        /// Rule set passed on by the parameterless CheckRules.
        /// </summary>
        public PlatformRules platformRules = PlatformRules.None;

        /// <summary>
        /// Internal signs in-process with kmSigPrivateKeyFilename; External runs kmSigBatchFilename
        /// and reads kmSigSigFilename instead.
        /// </summary>
        public KmSignatureSource kmSigSource = KmSignatureSource.Internal;

        /// <summary>
        /// Program started through the shell to produce a signature; it must exist when signing
        /// externally.
        /// </summary>
        public string kmSigBatchFilename = string.Empty;

        /// <summary>
        /// File overwritten with the bytes the external program should sign, before that program
        /// runs.
        /// </summary>
        public string kmSigDataFilename = string.Empty;

        /// <summary>
        /// When equal to KmBody the external program receives the unsigned manifest bytes; any
        /// other value, such as HashKmBody, makes it receive their kmSigHashAlg digest.
        /// </summary>
        public string kmExternalDataContext = string.Empty;

        /// <summary>
        /// Must name an existing file for every build; it supplies the public key stored in the
        /// signature structure and the value for the key size check.
        /// </summary>
        public string kmSigPubKeyFilename = string.Empty;

        /// <summary>
        /// Required, and checked to exist, only for internal signing.
        /// </summary>
        public string kmSigPrivateKeyFilename = string.Empty;

        /// <summary>
        /// Read back after the external program exits; it need not exist before the build starts.
        /// </summary>
        public string kmSigSigFilename = string.Empty;

        /// <summary>
        /// RSA or ECC picks the branch of BuildNew that fills the key and signature.
        /// </summary>
        public KmSignatureKeyType kmSigKeyType = KmSignatureKeyType.Default;

        /// <summary>
        /// Its Value chooses the signing algorithm in SignFile, and SM2 switches ECC public key
        /// reading and signature handling over to sm2cpp.
        /// </summary>
        public KmSignatureScheme kmSigScheme = KmSignatureScheme.Default;

        #endregion

        #region Properties
        /// <summary>
        /// Reference strings for kmExternalDataContext; only KmBody is actually tested by the code.
        /// </summary>
        public static string KmBody
        {
            get
            {
                return "KM Body";
            }
        }
        public static string HashKmBody
        {
            get
            {
                return "Hash of KM Body";
            }
        }
        public static string WorkingFileExtension
        {
            get
            {
                return "kmDef";
            }
        }

        public static string OutputFileExtension
        {
            get
            {
                return "pbin";
            }
        }

        public static string WorkingFilterString
        {
            get
            {
                return "kmDef files (*.kmDef)|*.kmDef";
            }
        }

        public static string OutputFilterString
        {
            get
            {
                return "bin files (*.bin)|*.bin";
            }
        }

        public override string WorkingExtension
        {
            get
            {
                return WorkingFileExtension;
            }
        }

        public override string OutputExtension
        {
            get
            {
                return OutputFileExtension;
            }
        }
        public override string WorkingOpenSaveFilterString
        {
            get
            {
                return WorkingFilterString;
            }
        }

        public override string OutputOpenSaveFilterString
        {
            get
            {
                return OutputFilterString;
            }
        }

        public override bool Savable
        {
            get
            {
                return true;
            }
        }

		public override FileType OutputFileType
		{
			get
			{
				return FileType.ASCII;
			}
		}

        #endregion 

        /// <summary>
        /// Builds with no target path, so SaveBuffer asks for one through a save dialog.
        /// </summary>
        public override void Build()
        {
            BuildNew();
        }

        /// <summary>
        /// Temporarily replaces the in-memory flag with its stored form, 0 as 16 and anything else
        /// as 33, for base.Save, then restores it; e.g. 1 is saved as 33 and comes back as 1, and a
        /// value of 5 also comes back as 1.
        /// </summary>
        public override void Save()
        {
            if (structVersion == 0)
            {
                structVersion = 16;
            }
            else
            {
                structVersion = 33;
            }

            base.Save();

            if (structVersion == 16)
            {
                structVersion = 0;
            }
            else
            {
                structVersion = 1;
            }
        }

        /// <summary>
        /// Inverse of the mapping in Save: a stored 16 becomes 0, any other stored value becomes 1.
        /// </summary>
        protected override void AfterRead()
        {
            structVersion = (byte)(structVersion == 16 ? 0 : 1);
        }

        #region Virtual Method Bodies
        public override string[] CheckRules()
        {
            return CheckRules(platformRules);
        }

        /// <summary>
        /// Returns an empty array for any rule set; no check is made on this configuration.
        /// </summary>
        public override string[] CheckRules(PlatformRules newRules)
        {
            List<string> errors = new List<string>();

            return errors.ToArray();
        }
        #endregion

        /// <summary>
        /// Turns each character into its code as hex digits and parses the joined text back, so AB
        /// gives 4142 and then the bytes 0x41, 0x42.
        /// </summary>
        private byte[] GetAsciiStringBytes(string asciiString)
        {
            return Utilities.HexStringToByteArray(string.Join("", from c in asciiString select string.Format("{0:X2}", System.Convert.ToInt32(c))));
        }

        /// <summary>
        /// Takes the first object in the PEM file and accepts it only as an EC public key; a
        /// private key, an RSA key or an empty file ends in BpmGen2Exception.
        /// </summary>
        private static Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters ReadEccPublicKeyParams(string pemFile)
        {
            using TextReader tFile = File.OpenText(pemFile);

            PemReader pr = new PemReader(tFile);

            var keyObject = pr.ReadObject();

            if (keyObject != null && keyObject is Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters)
            {
                pr.Reader.Close();
                tFile.Close();
                return keyObject as Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters;
            }
            pr.Reader.Close();
            tFile.Close();

            throw new BpmGen2Exception("Unable to get ECC public key parameters", null);
        }

        /// <summary>
        /// Same pattern for RSA: the first PEM object must be an RsaKeyParameters instance,
        /// otherwise BpmGen2Exception is thrown.
        /// </summary>
        private RsaKeyParameters GetRsaPublicKeyParams(string pemFile)
        {
            using TextReader tFile = File.OpenText(pemFile);

            PemReader pr = new PemReader(tFile);

            var keyObject = pr.ReadObject();

            if (keyObject != null && keyObject is RsaKeyParameters)
            {
                pr.Reader.Close();
                tFile.Close();

                return keyObject as RsaKeyParameters;
            }
            pr.Reader.Close();
            tFile.Close();

            throw new BpmGen2Exception("Unable to get RSA public key parameters", null);
        }

        /// <summary>
        /// Writes the bytes collected so far in bufList to the data file, asking before replacing
        /// an existing one; if the user declines, nothing is written or appended. After writing,
        /// the bytes of an existing signature file are appended to the same list the caller passed
        /// in.
        /// </summary>
        private void ProcessExternalSources(ref List<byte> bufList)
        {
            string dataFilename = Utilities.GetAbsolutePathFromRelativePath(kmSigDataFilename);

            string sigFilename = Utilities.GetAbsolutePathFromRelativePath(kmSigSigFilename);

            if (String.IsNullOrWhiteSpace(dataFilename))
            {
                throw new BpmGen2Exception("Please specify a kmSigData file and try again.", null);
            }

            if (System.IO.File.Exists(dataFilename))
            {
                if (Utilities.GetUserInput("Overwrite" + dataFilename + "?", "File already exists"))
                {
                    this.WriteDataToFile(bufList.ToArray());
                }
                else
                {
                    return;
                }
            }
            else
            {
                this.WriteDataToFile(bufList.ToArray());
            }
            if (!String.IsNullOrWhiteSpace(sigFilename) && System.IO.File.Exists(sigFilename))
            {
                bufList.AddRange(System.IO.File.ReadAllBytes(sigFilename));
            }
        }

        /// <summary>
        /// Hands a precomputed digest to the external signer: the data file is replaced with the
        /// digest, the batch program runs to completion, and the signature file content is returned
        /// unparsed. The write must come before the run and the read after it, or the program would
        /// sign, and the caller read, stale content.
        /// </summary>
        private byte[] ProcessExternalSigningHash(byte[] hash, string dataFile, string batchFile, string sigFile)
        {
            // overwrite the data input file
            File.WriteAllBytes(dataFile, hash);

            // Run the batch file
            this.ProcessBatchFile(batchFile);

            // Read in the pre-made sig
            return File.ReadAllBytes(sigFile);
        }

        /// <summary>
        /// Same sequence as ProcessExternalSigningHash, but the data file receives the whole
        /// manifest serialized without its signature, leaving any hashing to the external program.
        /// </summary>
        private byte[] ProcessExternalSigning(KeyManifest km, string dataFile, string batchFile, string sigFile)
        {
            // overwrite the data input file
            File.WriteAllBytes(dataFile, km.ToBytesLessSignature());

            // Run the batch file
            this.ProcessBatchFile(batchFile);

            // Read in the pre-made sig
            return File.ReadAllBytes(sigFile);
        }

        /// <summary>
        /// Starts the batch file through the shell with the configured working directory, so
        /// relative paths inside it resolve there, and blocks the caller until the process exits.
        /// </summary>
        private void ProcessBatchFile(string batchFile)
        {
            Process extProc = new Process() { StartInfo = { WorkingDirectory = Settings.Default.WorkingDirectory, FileName = batchFile, UseShellExecute = true, CreateNoWindow = true } };

            extProc.Start();
            extProc.WaitForExit();
        }

        /// <summary>
        /// FileMode.Create replaces any earlier content, so the data file holds only this buffer.
        /// </summary>
        private void WriteDataToFile(byte[] buffer)
        {
            string dataFilename = Utilities.GetAbsolutePathFromRelativePath(kmSigDataFilename);

            if (string.IsNullOrWhiteSpace(dataFilename))
            {
                throw new BpmGen2Exception("Invalid Data File filename", null);
            }

            FileStream fs = new FileStream(dataFilename, FileMode.Create);

            BinaryWriter bw = new BinaryWriter(fs);

            bw.Write(buffer);
            bw.Close();
            fs.Close();
        }

        /// <summary>
        /// Produces the digest that identifies one key entry in the manifest, guessing the file
        /// type from content. A first line starting with -----BEGIN means PEM; otherwise a length
        /// of 32 or 48 bytes, the size of a SHA-256 or SHA-384 digest, means a ready digest.
        /// Otherwise a leading 0x30 0x82, a DER SEQUENCE with a two-byte length, means a binary
        /// key. PEM and binary contents are hashed with the entry's Hash, while a digest file is
        /// returned exactly as read.
        /// </summary>
        private byte[] GenerateBpmHashBuffer(KeyEntry k)
        {
            if (!string.IsNullOrWhiteSpace(k.Filename))
            {
                bool needAlgo = false;
                byte[] buf = null;
                string absPath = Utilities.GetAbsolutePathFromRelativePath(k.Filename);

                if (k.Hash == null)
                {
                    throw new BpmGen2Exception("Key " + k.Filename + " Public Key Hash Algorithm is not set", null);
                }
                if (!File.Exists(absPath))
                {
                    throw new BpmGen2Exception("Key \"" + absPath + "\" Public Key file does not exist", null);
                }

                byte[] header = new byte[2];

                // Starts as PemFile, so a file matching none of the tests below is still handed to
                // the PEM parsers.
                KeySource kSource = KeySource.Default;

                StreamReader openFile = new StreamReader(absPath);

                // First try to read character wise as a string
                if (openFile.ReadLine().StartsWith("-----BEGIN"))
                {
                    kSource = KeySource.PemFile;
                }
                else
                {
                    // First, try to read as a hash file
                    openFile.Close();
                    openFile = new StreamReader(absPath);
                    if (openFile.BaseStream.Length == 32)
                    {
                        kSource = KeySource.DigestFile;
                    }
                    else if (openFile.BaseStream.Length == 48)
                    {
                        kSource = KeySource.DigestFile;
                    }
                    else
                    {
                        // If not a hash file, try to read as hex data from file
                        openFile.BaseStream.Read(header, 0, 2);
                        if (header[0] == 48 && header[1] == 130)
                        {
                            kSource = KeySource.BinaryFile;
                        }
                    }
                }
                openFile.Close();

                // PEM parsing tries RSA, then BouncyCastle ECC, then sm2cpp; each failure falls
                // through to the next, and only when all fail is the ECC error message reported.
                if (kSource == KeySource.PemFile)
                {

                    bool readSuccess = false;
                    try
                    {
                        // First, try to read as RSA PEM
                        RsaKeyParameters rsaKey = this.GetRsaPublicKeyParams(absPath);
                        needAlgo = true;
                        // The unsigned big-endian modulus is reversed so the hashed bytes are
                        // little-endian; e.g. a 2048-bit key gives 256 bytes.
                        buf = rsaKey.Modulus.ToByteArrayUnsigned().Reverse().ToArray();
                        readSuccess = true;
                    }
                    catch (Exception)
                    {
                        readSuccess = false;
                    }
                    if (!readSuccess)
                    {
                        try
                        {
                            // Then try ECC PEM
                            Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters q = ReadEccPublicKeyParams(absPath);
                            needAlgo = true;

                            List<byte> bufList = new List<byte>();
                            // X and Y are each padded to FieldSize/8 bytes and reversed to
                            // little-endian before concatenation, so a 256-bit curve key hashes 32
                            // + 32 = 64 bytes.
                            bufList.AddRange(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(q.Q.Curve.FieldSize / 8, q.Q.AffineXCoord.ToBigInteger()).Reverse());
                            bufList.AddRange(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(q.Q.Curve.FieldSize / 8, q.Q.AffineYCoord.ToBigInteger()).Reverse());

                            buf = bufList.ToArray();

                            
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                byte[] r = null;
                                byte[] s = null;
                                // A return of 0 is taken as success; the two arrays it fills are
                                // concatenated as returned, without reversal.
                                if (new sm2cpp.Class1().ReadPublicKey(absPath, ref r, ref s) == 0)
                                {
                                    List<byte> bufList = new List<byte>();
                                    bufList.AddRange(r);
                                    bufList.AddRange(s);

									buf = bufList.ToArray();

                                    needAlgo = true;
                                }
								else
								{
									throw new BpmGen2Exception("Invalid BPM public key. Public key file does not appear to be RSA or ECC" + Environment.NewLine + Environment.NewLine + e.Message, null);
								}
                            }
                            catch(Exception)
                            {
								throw new BpmGen2Exception("Invalid BPM public key. Public key file does not appear to be RSA or ECC" + Environment.NewLine + Environment.NewLine + e.Message, null);
							}
						}
                    }
                }
                else if (kSource == KeySource.BinaryFile)
                {
                    needAlgo = true;
                    // The whole DER file, header included, is hashed.
                    buf = File.ReadAllBytes(absPath);
                }
                else if (kSource == KeySource.DigestFile)
                {
                    // no hash needed because already hashed
                    buf = File.ReadAllBytes(absPath);
                }
                else
                {
                    throw new BpmGen2Exception("Invalid BPM Key Source", null);
                }

                if (needAlgo)
                {
                    return k.Hash.ComputeHash(buf);
                }
                else
                {
                    return buf;
                }
            }

            // Reached when the entry has no filename.
            throw new BpmGen2Exception("Invalid or empty BPM Public Key filename", null);
        }

        private byte[] GenerateHashDigest(byte[] buffer)
        {
            return kmSigHashAlg.ComputeHash(buffer);
        }

        /// <summary>
        /// Signs data with the PEM private key according to kmSigScheme. RSA and ECDSA use
        /// BouncyCastle signers named from kmSigHashAlg, so the caller passes the unhashed manifest
        /// bytes, and the ECDSA result is DER-encoded, which BuildNew decodes. Only the SM2 case
        /// writes sig; the other cases leave it untouched.
        /// </summary>
        private byte[] SignFile(string pemFile, byte[] data, ref EcSignature sig)
        {
            byte[] buf = null;

            switch (kmSigScheme.Value)
            {
                case TPM_ALG_ID.TPM_ALG_RSASSA:
                    if ((GetAsymKeyPair(pemFile).Private as RsaKeyParameters) == null)
                    {
                        throw new BpmGen2Exception("Unable to read RSA Private Key from the specified KM Private Key filename", null);
                    }
                    else
                    {
                        ISigner rsaSigner = SignerUtilities.GetSigner(GetRsaSignerString());
                        rsaSigner.Init(true, GetAsymKeyPair(pemFile).Private as RsaKeyParameters);
                        rsaSigner.BlockUpdate(data, 0, data.Length);
                        buf = rsaSigner.GenerateSignature();
                    }
                    break;

                case TPM_ALG_ID.TPM_ALG_RSAPSS:
					if ((GetAsymKeyPair(pemFile).Private as RsaKeyParameters) == null)
					{
						throw new BpmGen2Exception("Unable to read RSA Private Key from the specified KM Private Key filename", null);
					}
					else
					{
						ISigner rsaPssSigner = SignerUtilities.GetSigner(GetRsaPssSignerString());
						rsaPssSigner.Init(true, GetAsymKeyPair(pemFile).Private as RsaKeyParameters);
						rsaPssSigner.BlockUpdate(data, 0, data.Length);
						buf = rsaPssSigner.GenerateSignature();
					}
                    break;

                case TPM_ALG_ID.TPM_ALG_SM2:
					if (kmSigScheme == KmSignatureScheme.SM2)
					{

						sm2cpp.Class1 sm2cppObj = new sm2cpp.Class1();

						byte[] r = null;
						byte[] s = null;

						// sm2cpp signs straight from the key file path and also returns r and s
						// separately; they are reversed into sig, which BuildNew keeps because it
						// skips DER parsing for internal SM2.
						buf = sm2cppObj.Sign(data, pemFile, ref r, ref s);

						sig.r = Utilities.ReverseBytes(r);
						sig.s = Utilities.ReverseBytes(s);
					}
                    break;

                case TPM_ALG_ID.TPM_ALG_ECDSA:

                    Org.BouncyCastle.Crypto.Parameters.ECPrivateKeyParameters ecPrivParms = (GetAsymKeyPair(pemFile).Private as Org.BouncyCastle.Crypto.Parameters.ECPrivateKeyParameters);
                    if (ecPrivParms == null)
                    {
                        throw new BpmGen2Exception("Unable to read ECC Private Key from the specified KM Private Key filename", null);
                    }
                    else
                    {
						ISigner ecSigner = SignerUtilities.GetSigner(GetEccSignerString());
                        ecSigner.Init(true, ecPrivParms);
                        ecSigner.BlockUpdate(data, 0, data.Length);
                        buf = ecSigner.GenerateSignature();
                    }
                    break;

                default:
                    throw new BpmGen2Exception("Unsupported Signing Scheme", null);
            }

            return buf;
        }

        /// <summary>
        /// Loads a private key pair from PEM. A key pair object is returned as is, and a bare RSA
        /// CRT private key gets its public half rebuilt from modulus and public exponent. Anything
        /// else, including a bare EC private key, raises BpmGen2Exception.
        /// </summary>
        private AsymmetricCipherKeyPair GetAsymKeyPair(string pemFile)
        {
            AsymmetricCipherKeyPair akp = null;

            StreamReader reader = File.OpenText(pemFile);
            using TextReader firstReader = reader;

            using TextReader tFile = File.OpenText(pemFile);

            // A leading EC PARAMETERS block is read through to its END line so PemReader starts at
            // the key block that follows; without that block the file is reopened at its start.
            if (reader.ReadLine().Equals("-----BEGIN EC PARAMETERS-----"))
            {
                // Skip over parameters
                do
                {

                } while (!reader.ReadLine().Equals("-----END EC PARAMETERS-----"));
            }
            else
            {
                reader.Close();
                reader = File.OpenText(pemFile);
            }
            using TextReader pemFileReader = reader;

            PemReader pr = new PemReader(reader);
            
            var keyObject = pr.ReadObject();

            if (keyObject != null && keyObject is AsymmetricCipherKeyPair)
            {
                akp = (AsymmetricCipherKeyPair)keyObject;
                if (akp == null)
                {
                    pr.Reader.Close();
                    tFile.Close();
                    throw new BpmGen2Exception("Unable to create Asymmetric key pair from PEM file: " + pemFile, null);
                }
            }
            else if (keyObject != null && keyObject is RsaPrivateCrtKeyParameters)
            {
                akp = new AsymmetricCipherKeyPair(new RsaKeyParameters(false, (keyObject as RsaPrivateCrtKeyParameters).Modulus, (keyObject as RsaPrivateCrtKeyParameters).PublicExponent), (keyObject as RsaPrivateCrtKeyParameters));
                if (akp == null)
                {
                    pr.Reader.Close();
                    tFile.Close();
                    throw new BpmGen2Exception("Unable to create Asymmetric key pair from PEM file: " + pemFile, null);
                }
            }
            else
            {
                pr.Reader.Close();
                tFile.Close();
                throw new BpmGen2Exception("Invalid or unrecognized private key", null);
            }
            pr.Reader.Close();
            tFile.Close();
            return akp;
        }

        #region Apply Hash Helpers

        /// <summary>
        /// Maps the digest name to a BouncyCastle ECDSA signer name; SM3 or any unlisted name keeps
        /// NONEwithECDSA.
        /// </summary>
        private string GetEccSignerString()
        {
            string signerString = "NONEwithECDSA";

            switch (kmSigHashAlg.ToString())
            {
                case "SHA-1":
                    signerString = "SHA-1withECDSA";
                    break;
                case "SHA-256":
                    signerString = "SHA-256withECDSA";
                    break;
                case "SHA-384":
                    signerString = "SHA-384withECDSA";
                    break;
                case "SHA-512":
                    signerString = "SHA-512withECDSA";
                    break;
                case "SM3":
                    break;
            }

            return signerString;
        }

        /// <summary>
        /// RSA PKCS#1 counterpart; SM3 or any unlisted name keeps NONEwithRSA.
        /// </summary>
        private string GetRsaSignerString()
        {
            string signerString = "NONEwithRSA";

            switch (kmSigHashAlg.ToString())
            {
                case "SHA-1":
                    signerString = "SHA1withRSA";
                    break;
                case "SHA-256":
                    signerString = "SHA256withRSA";
                    break;
                case "SHA-384":
                    signerString = "SHA384withRSA";
                    break;
                case "SHA-512":
                    signerString = "SHA512withRSA";
                    break;
                case "SM3":
                    break;
            }

            return signerString;
        }

        /// <summary>
        /// RSA-PSS counterpart with MGF1; SM3 or any unlisted name keeps PSSwithRSA.
        /// </summary>
        private string GetRsaPssSignerString()
        {
            string signerString = "PSSwithRSA";

            switch (kmSigHashAlg.ToString())
            {
                case "SHA-1":
                    signerString = "SHA-1withRSAandMGF1";
                    break;
                case "SHA-256":
                    signerString = "SHA-256withRSAandMGF1";
                    break;
                case "SHA-384":
                    signerString = "SHA-384withRSAandMGF1";
                    break;
                case "SHA-512":
                    signerString = "SHA-512withRSAandMGF1";
                    break;
                case "SM3":
                    break;
            }

            return signerString;
        }

        #endregion


        /// <summary>
        /// With no path, a save dialog filtered to .bin files asks for one, and cancelling writes
        /// nothing and returns false. An explicit path is overwritten without asking.
        /// </summary>
        private bool SaveBuffer(byte[] buf, string file = null)
        {
            bool saved = false;

            if (string.IsNullOrEmpty(file))
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = OutputFilterString;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllBytes(saveFileDialog.FileName, buf);
                    saved = true;
                }
            }
            else
            {
                File.WriteAllBytes(file, buf);
                saved = true;
            }

            return saved;
        }

        /// <summary>
        /// Validates settings, builds the manifest, signs it and saves it, with failures surfacing
        /// as BpmGen2Exception. The manifest body is filled before signing because the signed bytes
        /// come from km.ToBytesLessSignature, and km.ToBytes is taken only after the signature is
        /// in place.
        /// </summary>
        public void BuildNew(string file = null)
        {
            bool bpmKeyFound = false;

            foreach (var entry in KeyEntries)
            {
                // An odd Usage (bit 0 set) marks the BPM key, and exactly one is allowed: usages 1
                // and 2 pass, 1 and 3 fail as two BPM keys, 2 alone fails as none set.
                if ((entry.Usage % 2) == 1)
                {
                    if (bpmKeyFound == false)
                    {
                        bpmKeyFound = true;
                    }
                    else
                    {
                        throw new BpmGen2Exception("There are multiple BPM keys set. Check keys/usage.", null);
                    }
                }
            }

            if (bpmKeyFound == false)
            {
                throw new BpmGen2Exception("BPM Key file is not set!", null);
            }
            if (kmSigScheme == KmSignatureScheme.NONE)
            {
                throw new BpmGen2Exception("Signature Scheme is not set!", null);
            }
            if (kmSigKeySize <= 0)
            {
                throw new BpmGen2Exception("Signature Key Size is not set!", null);
            }
            if (String.IsNullOrWhiteSpace(this.kmSigPubKeyFilename))
            {
                throw new BpmGen2Exception("KM Public Key file is not set!", null);
            }
            // Internal signing needs a private key; external signing needs batch, data and
            // signature file names instead.
            if (this.kmSigSource == KmSignatureSource.Internal)
            {
                if (string.IsNullOrWhiteSpace(this.kmSigPrivateKeyFilename))
                {
                    throw new BpmGen2Exception("KM Private Key file is not set!", null);
                }
            }
            else
            { 
                if (string.IsNullOrWhiteSpace(this.kmSigBatchFilename))
                {
                    throw new BpmGen2Exception("KM External Signing Batch file is not set!", null);
                }
                if (string.IsNullOrWhiteSpace(this.kmSigDataFilename))
                {
                    throw new BpmGen2Exception("KM External Signing Data file is not set!", null);
                }

                if (string.IsNullOrWhiteSpace(this.kmSigSigFilename))
                {
                    throw new BpmGen2Exception("KM External Signing Signature file is not set!", null);
                }
            }

            string kmPubFile = Utilities.GetAbsolutePathFromRelativePath(this.kmSigPubKeyFilename);
            string kmPriFile = Utilities.GetAbsolutePathFromRelativePath(this.kmSigPrivateKeyFilename);
            string kmBatFile = Utilities.GetAbsolutePathFromRelativePath(this.kmSigBatchFilename);
            string kmDatFile = Utilities.GetAbsolutePathFromRelativePath(this.kmSigDataFilename);
            string kmSigFile = Utilities.GetAbsolutePathFromRelativePath(this.kmSigSigFilename);

            if (!File.Exists(kmPubFile))
            {
                throw new BpmGen2Exception("KM Public Key file does not exist!", null);
            }

            // Only inputs must already exist; the data file is written and the signature file is
            // produced during the build.
            if (this.kmSigSource == KmSignatureSource.Internal)
            {
                if (!File.Exists(kmPriFile))
                {
                    throw new BpmGen2Exception("KM Private Key file does not exist!", null);
                }
            }
            else
            {
                if (!File.Exists(kmBatFile))
                {
                    throw new BpmGen2Exception("KM External Signing Batch file does not exist!", null);
                }
            }
            
            KeyManifest km = new KeyManifest();
            KeySignature keySignature = new KeySignature();

            // BpmGen2Exception passes through unchanged and anything else is wrapped with a
            // general message; the same pattern guards each later stage.
            try
            {
                km.StructVersion = structVersion;
                km.KeyManifestVersion = kmRevision;
                km.KMSVN = kmSVN;
                km.KeyManifestID = kmID;
                km.PubKeyHashAlg = (ushort)kmPubKeyHashAlg.Id;
                km.KeyCount = System.Convert.ToUInt16(this.KeyEntries.Count);
                // Layout 1 stores one HashStructureWithUsage per entry, each hashed with that
                // entry's own algorithm; layout 0 stores a single HashStructure built from the
                // first entry only.
                if (structVersion >= 1)
                {
                    List<HashStructureWithUsage> hashes = new List<HashStructureWithUsage>();
                    foreach (KeyEntry entry in this.KeyEntries)
                    {
                        HashStructureWithUsage w = new HashStructureWithUsage();
                        w.HashAlg = (ushort)entry.Hash.Id;
                        w.HashBuffer = GenerateBpmHashBuffer(entry);
                        w.Usage = entry.Usage;
                        hashes.Add(w);
                    }
                    km.BPKeys = hashes;
                }
                else
                {
                    HashStructure h = new HashStructure();
                    h.HashAlg = (ushort)this.KeyEntries.First().Hash.Id;
                    h.HashBuffer = GenerateBpmHashBuffer(this.KeyEntries.First());

                    km.BPKey = h;
                }
                // keySignature is attached to km now with only version, key algorithm and scheme
                // set; its Key and Signature are filled in below on the same object.
                keySignature.Version = kmKeySignatureVersion;
                keySignature.KeyAlg = (ushort)kmSigKeyType.Value;
                keySignature.SigScheme = (ushort)kmSigScheme.Value;
                km.KeyManifestSignature = keySignature;
            }
            catch (BpmGen2Exception) { throw; }
            catch (Exception ex)
            {
                throw new BpmGen2Exception("Error creating Key Manifest structure!", ex);
            }

            if (this.kmSigKeyType.Equals(KmSignatureKeyType.RSA))
            {
                RsaKeyParameters publicKeyParams = null;

                try
                {
                    publicKeyParams = GetRsaPublicKeyParams(kmPubFile);
                }
                catch (BpmGen2Exception) { throw; }
                catch (Exception ex)
                {
                    throw new BpmGen2Exception("Could not read RSA Public key file! Please verify the file does indeed contain an RSA key.", ex);
                }

                try
                {
                    // The modulus must have exactly kmSigKeySize bits, e.g. a 3072-bit modulus
                    // with kmSigKeySize 2048 is rejected.
                    if (publicKeyParams.Modulus.BitLength != kmSigKeySize)
                    {
                        throw new BpmGen2Exception("Signature key size does not match actual key size from supplied public key!", null);
                    }

                    RsaPublicKey rKey = new RsaPublicKey();
                    rKey.Version = rsaVersion; 
                    rKey.KeySize = (ushort)publicKeyParams.Modulus.BitLength;
                    // BigInteger.ToString renders the exponent in decimal, e.g. 65537, before the
                    // shared utility turns it into a uint.
                    rKey.Exponent = Utilities.ConvertStringToDecOrHexUInt32((publicKeyParams.Exponent).ToString().ToUpper());
                    // Unlike the BPM key hash, the modulus is kept big-endian here.
                    rKey.Modulus = publicKeyParams.Modulus.ToByteArrayUnsigned();
                    keySignature.Key = rKey;

                    RsassaSignature rssaSig = new RsassaSignature();
                    rssaSig.Version = rssaVersion;
                    rssaSig.KeySize = (ushort)publicKeyParams.Modulus.BitLength;
                    rssaSig.HashAlg = (ushort)kmSigHashAlg.Id;
                    // External signing gets either the unsigned manifest bytes or their digest,
                    // depending on kmExternalDataContext; the returned file content is stored
                    // unchanged as the signature.
                    if (this.kmSigSource == KmSignatureSource.External)
                    {
                        if (kmExternalDataContext.Equals(KMConfigurationFile.KmBody))
                        {
                            rssaSig.Signature = this.ProcessExternalSigning(km, kmDatFile, kmBatFile, kmSigFile);
                        }
                        else
                        {
                            rssaSig.Signature = this.ProcessExternalSigningHash(this.kmSigHashAlg.ComputeHash(km.ToBytesLessSignature()), kmDatFile, kmBatFile, kmSigFile);
                        }
                    }
					else
					{
						// eccSig only fills SignFile's ref parameter; the RSA schemes never write
						// it.
						EcSignature eccSig = new EcSignature();
						rssaSig.Signature = this.SignFile(kmPriFile, km.ToBytesLessSignature(), ref eccSig);
					}
                    keySignature.Signature = rssaSig;
                }
                catch (BpmGen2Exception) { throw; }
                catch (Exception ex)
                {
                    throw new BpmGen2Exception("Error reading or signing with RSA keys!", ex);
                }
            }
            else if (kmSigKeyType == KmSignatureKeyType.ECC)
            {
                try
                {
                    EcSignature eccSig = new EcSignature();
                    eccSig.Version = ecSigVersion;

                    eccSig.HashAlg = (ushort)this.kmSigHashAlg.Id;

                    // Non-SM2 keys come from BouncyCastle and must match kmSigKeySize; Qx and Qy
                    // are padded big-endian to KeySize/8 bytes, e.g. 48 bytes each for a 384-bit
                    // curve.
                    if (this.kmSigScheme.Value != TPM_ALG_ID.TPM_ALG_SM2)
                    {
                        var publicKeyParams = ReadEccPublicKeyParams(kmPubFile);

                        // Console output only; the logged key, data and signature do not affect
                        // the result.
                        Console.WriteLine("Public: " + Utilities.BinaryDataToString(publicKeyParams.Q.GetEncoded()));

						if (publicKeyParams.Q.Curve.FieldSize != kmSigKeySize)
						{
							throw new BpmGen2Exception("Signature key size does not match actual key size from supplied public key!", null);
						}

						EccPublicKey eccKey = new EccPublicKey();
						eccKey.Version = eccVersion;
						eccKey.KeySize = (ushort)publicKeyParams.Q.Curve.FieldSize;
						eccKey.Qx = Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(eccKey.KeySize / 8, publicKeyParams.Q.AffineXCoord.ToBigInteger());
						eccKey.Qy = Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(eccKey.KeySize / 8, publicKeyParams.Q.AffineYCoord.ToBigInteger());
						keySignature.Key = eccKey;

						eccSig.KeySize = (ushort)publicKeyParams.Q.Curve.FieldSize;
                    }
                    else
                    {
						byte[] xQ = null;
						byte[] yQ = null;
                        // SM2 public key coordinates come from sm2cpp, a nonzero return failing
                        // the build, and are reversed before storing; the key size is taken from
                        // kmSigKeySize as given.
                        int ret = new sm2cpp.Class1().ReadPublicKey(kmPubFile, ref xQ, ref yQ);
						if (ret != 0)
						{
							throw new BpmGen2Exception("Error reading public key file " + kmPubFile, null);
						}

						EccPublicKey eccKey = new EccPublicKey();
						eccKey.Version = eccVersion;
						eccKey.KeySize = (ushort)kmSigKeySize;
						eccKey.Qx = Utilities.ReverseBytes(xQ);
						eccKey.Qy = Utilities.ReverseBytes(yQ);
						keySignature.Key = eccKey;

						eccSig.KeySize = (ushort)kmSigKeySize;
                    }

                    byte[] buf = null;
                    var hashBuffer = km.ToBytesLessSignature();

                    Console.WriteLine("Data: " + Utilities.BinaryDataToString(hashBuffer));
                    
					if (this.kmSigSource == KmSignatureSource.External)
                    {
                        if (kmExternalDataContext.Equals(KMConfigurationFile.KmBody))
                        {
                            buf = this.ProcessExternalSigning(km, kmDatFile, kmBatFile, kmSigFile);
                        }
                        else
                        {
                            buf = this.ProcessExternalSigningHash(this.kmSigHashAlg.ComputeHash(km.ToBytesLessSignature()), kmDatFile, kmBatFile, kmSigFile);
                        }
                    }
					else
					{
						buf = this.SignFile(kmPriFile, hashBuffer, ref eccSig);
					}

                    // Each ECC build overwrites ecc-signature.bin in the application working
                    // directory with the raw signature bytes.
                    File.WriteAllBytes(Path.Combine(Global.ApplicationSettings.WorkingDirectory, "ecc-signature.bin"), buf);

                    Console.WriteLine("Signature (ASN1): " + Utilities.BinaryDataToString(buf));

                    // The raw signature is read as a DER SEQUENCE of two INTEGERs r and s, except
                    // for internal SM2, where SignFile already filled r and s; external SM2 output
                    // must therefore be DER as well.
                    if (this.kmSigScheme.Value != TPM_ALG_ID.TPM_ALG_SM2 || this.kmSigSource == KmSignatureSource.External)
					{
                        using (Asn1InputStream asn1InputStream = new Asn1InputStream(buf))
                        {
                            Asn1Sequence asn1Seq = Asn1Sequence.GetInstance(asn1InputStream.ReadObject());

                            // r and s are fitted to KeySize/8 bytes each, e.g. a 31-byte r for a
                            // 256-bit key is left-padded to 32.
                            var sigR = asn1Seq[0] as DerInteger;

                            var sigS = asn1Seq[1] as DerInteger;

							// Trim leading zeros off
							eccSig.r = Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(eccSig.KeySize / 8, sigR.Value);

							// Trim leading zeros off
							eccSig.s = Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(eccSig.KeySize / 8, sigS.Value);
                        }
                    }
                    
                    keySignature.Signature = eccSig;
                }
                catch (BpmGen2Exception) { throw; }
                catch (Exception ex)
                {
                    throw new BpmGen2Exception("Could not read ECC Public key file! Please verify the file does indeed contain an ECC key.", ex);
                }
            }

            try
            {
                // Serializes the finished manifest with its signature; a null file opens the save
                // dialog.
                this.SaveBuffer(km.ToBytes(), file);
            }
            catch (BpmGen2Exception) { throw; }
            catch (Exception ex)
            {
                throw new BpmGen2Exception("Error saving the output to a file!", ex);
            }            
        }
    }
}
