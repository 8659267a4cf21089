/*
 * Holds one key's usage byte, hash algorithm and file name; without arguments the hash defaults to
 * SHA-256 and the file name is blank.
 */
using GalnoRex.Common;
using GalnoRex.Crypto;

namespace BpmGen2GUI
{
	public class KeyEntry
	{
		#region Constructors
		public KeyEntry()
		{
		}

		public KeyEntry(byte usage, HashAlgorithm hash, string filename)
		{
			this.Usage = usage;
			this.Hash = hash;
			this.Filename = filename;
		}
		#endregion

		#region Public members
		public byte Usage;
		public HashAlgorithm Hash = GalnoRex.Crypto.HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA256);
		public string Filename = "";
		#endregion
	}
}
