using Pelreria.Encrypt;

namespace Pelreria.WCF.REST
{
    /// <summary>
    /// Decrypts what a client sends encrypted, with the provider's EncryptUtil.
    /// </summary>
    public static class EncryptionDecryptionHelper
    {
        /// <summary>
        /// The identifier that the last GetAllDVRCameraDetails call decrypted.
        /// </summary>
        public static string DataIdentifier { get; set; }

        /// <summary>
        /// Mono's UriTemplate drops the '=' padding of a base64 query value: it is put back.
        /// </summary>
        public static string Decrypt(string input, string key)
        {
            return new EncryptUtil().Decrypt(input.PadRight(input.Length + (4 - input.Length % 4) % 4, '='), key);
        }

        /// <summary>
        /// The key an identifier is encrypted with for a session: the session's web key.
        /// </summary>
        public static string GetTempIdentifier(string sessionKey)
        {
            return sessionKey;
        }
    }
}
