using System.Configuration;
using Pelreria.Encrypt;

namespace WebStation.WCFHandlers
{
    /// <summary>
    /// Encrypts what the pages hand to the Silverlight front ends (the operator's web key) with
    /// the provider's EncryptUtil and the key of the EncryptionKey setting; the SmartLinkService that the
    /// front ends call decrypts it with the same setting.
    /// </summary>
    public static class Encryptor
    {
        public static string EncryptData(string data)
        {
            return new EncryptUtil().Encrypt(data, ConfigurationManager.AppSettings["EncryptionKey"]);
        }
    }
}
