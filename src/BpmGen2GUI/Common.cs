using System.Linq;

namespace BpmGen2GUI
{
    /// <summary>
    /// Lists the two kinds of manifest a screen can edit.
    /// </summary>
    public enum ScreenType
    {
        KeyManifest,
        BootPolicyManifest
    }

    /// <summary>
    /// Indicates the source of the Signature
    /// </summary>
    public enum KmSignatureSource
    {
        /// <summary>
        /// Default, and that the user will need to provide a Public Key Blob
        /// </summary>
        Internal,

        /// <summary>
        /// User provided Key Manifest Signature blob
        /// </summary>
        External,
    }

    /// <summary>
    /// Indicates if the file is a BINARY file, or an ASCII hex text file
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Values are explicit, so integers cast from or stored as these members keep their meaning
        /// if the members are reordered.
        /// </summary>
        ASCII = 0,
        BINARY = 1,
        OTHER  = 2,
    }

    /// <summary>
    /// Interface used to identify a class as being a public key structure that can create a byte array instance from itself.
    /// </summary>
    public interface IPublicKey
    {
        byte[] ToBytes();
    }

    /// <summary>
    /// Counterpart of IPublicKey for signature structures, which serialize themselves to a byte
    /// array.
    /// </summary>
    public interface ISignature
    {
        byte[] ToBytes();
    }

    /// <summary>
    /// Interface denoting a screen and common requirements
    /// </summary>
    internal interface IScreen
    {
        /// <summary>
        /// Code to perform all necessary screen initialization
        /// </summary>
        void LoadScreen();

        /// <summary>
        /// Code to perform all necessary screen closure requirements
        /// </summary>
        void UnloadScreen();

        /// <summary>
        /// Code to perform to take file from the user, load it and show it on screen.
        /// </summary>
        /// <param name="file"></param>
        void DisplayFile(ConfigurationFile file);
    }

}

/// <summary>
/// Declared outside the namespace, so it lives in the global namespace.
/// </summary>
internal static class ProductInfo
{
    public const string VERSION = "3.00.0038";
}
