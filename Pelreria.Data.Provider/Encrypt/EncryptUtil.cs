/*
 * Encrypts and decrypts strings with AES-CBC and PKCS7 padding: Encrypt turns UTF-8 text into
 * Base64 ciphertext, and Decrypt HTML-decodes and Base64-decodes its input and returns UTF-8 text.
 * Both directions derive the key and IV the same way from the text key, and the IV is fixed by the
 * key, so equal inputs under one key give equal ciphertext.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Web;
using System.Runtime.InteropServices;

namespace Pelreria.Encrypt
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach the methods
    /// through IEncryptUtil.
    /// </summary>
    [Guid("FA8F58F3-0EF7-48D7-A8D0-203CF2D11F49")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IEncryptUtil))]
    public class EncryptUtil : IEncryptUtil
    {
        private static readonly int MIN_KEY_SIZE = 16;
        private static readonly int MAX_KEY_SIZE = 24;
        private static readonly int IV_ARRAY_SIZE = 16;

        public string Encrypt(string input, string key)
        {
            byte[] toReturn = DoEncrypt(input, key);
            return Convert.ToBase64String(toReturn, 0, toReturn.Length);
        }

        public string Decrypt(string input, string key)
        {
            byte[] toReturn = DoDecrypt(input, key);
            return Encoding.UTF8.GetString(toReturn, 0, toReturn.Length);
        }
        
        private byte[] DoEncrypt(String toEncrypt, String key)
        {
            byte[] bData;
            int keyArraySize = getKeyArraySize(key);
            byte[] keyAsBytes = incrementBytes(Encoding.UTF8.GetBytes(key));
            byte[] dataToEncrypt = Encoding.UTF8.GetBytes(toEncrypt);

            byte[] keyArray = new byte[keyArraySize];
            // Shorter key bytes leave a zero-filled tail; longer ones are cut, e.g. 30 bytes keep
            // only the first 24.
            int copyLength = keyAsBytes.Length < keyArraySize ? keyAsBytes.Length : keyArraySize;
            Array.Copy(keyAsBytes, keyArray, copyLength);

            byte[] ivArray = new byte[IV_ARRAY_SIZE];
            // The IV is the first 16 bytes of the derived key, for both 16- and 24-byte keys.
            Array.Copy(keyArray, ivArray, IV_ARRAY_SIZE);

            using (AesManaged aes = new AesManaged()) {
                aes.BlockSize = aes.LegalBlockSizes[0].MinSize;
                // Assigning Key afterwards sets KeySize to the array's length, so a 24-byte key
                // runs as 192-bit AES.
                aes.KeySize = aes.LegalKeySizes[0].MinSize;
                aes.Key = keyArray;
                aes.IV = ivArray;
                aes.Padding = PaddingMode.PKCS7;
                aes.Mode = CipherMode.CBC;

                using (ICryptoTransform tran = aes.CreateEncryptor()) {
                    using (MemoryStream msIn = new MemoryStream()) {
                        using (CryptoStream csIn = new CryptoStream(msIn, tran, CryptoStreamMode.Write)) {
                            csIn.Write(dataToEncrypt, 0, dataToEncrypt.Length);
                            csIn.Flush();
                            // Closing writes the final padded block into msIn; MemoryStream still
                            // allows ToArray after it is closed.
                            csIn.Close();
                            bData = msIn.ToArray();
                        }
                    }
                }
            }

            return bData;
        }

        private byte[] DoDecrypt(String toDecrypt, String key)
        {
            // HTML entities are decoded before Base64 parsing, so escaped ciphertext still parses.
            toDecrypt = HttpUtility.HtmlDecode(toDecrypt);
            byte[] bData;
            int keyArraySize = getKeyArraySize(key);
            byte[] rawDataToDecrypt = Convert.FromBase64String(toDecrypt);
            byte[] keyAsBytes = incrementBytes(Encoding.UTF8.GetBytes(key));

            byte[] keyArray = new byte[keyArraySize];
            int copyLength = keyAsBytes.Length < keyArraySize ? keyAsBytes.Length : keyArraySize;
            Array.Copy(keyAsBytes, keyArray, copyLength);

            byte[] ivArray = new byte[IV_ARRAY_SIZE];
            Array.Copy(keyArray, ivArray, IV_ARRAY_SIZE);

            using (AesManaged aes = new AesManaged()) {
                aes.BlockSize = aes.LegalBlockSizes[0].MinSize;
                aes.KeySize = aes.LegalKeySizes[0].MinSize;
                aes.Key = keyArray;
                aes.IV = ivArray;
                aes.Padding = PaddingMode.PKCS7;
                aes.Mode = CipherMode.CBC;

                using (ICryptoTransform tran = aes.CreateDecryptor()) {
                    using (MemoryStream msIn = new MemoryStream()) {
                        using (CryptoStream csIn = new CryptoStream(msIn, tran, CryptoStreamMode.Write)) {
                            csIn.Write(rawDataToDecrypt, 0, rawDataToDecrypt.Length);
                            csIn.Flush();
                            // Padding is checked on close, so a different key or damaged input
                            // normally throws CryptographicException here.
                            csIn.Close();
                            bData = msIn.ToArray();
                        }
                    }
                }
            }

            return bData;
        }

        /// <summary>
        /// Counts characters, not UTF-8 bytes: 16 or fewer characters give 16 bytes, more give 24;
        /// a null key throws here.
        /// </summary>
        private int getKeyArraySize(string key)
        {
            if (key.Length <= MIN_KEY_SIZE)
            {
                return MIN_KEY_SIZE;
            }
            else
            {
                return MAX_KEY_SIZE;
            }
        }

        /// <summary>
        /// Adds position plus one with byte wraparound, e.g. 0x61,0x62 become 0x62,0x64, and 0xFF
        /// at index 0 becomes 0x00.
        /// </summary>
        private byte[] incrementBytes(byte[] source)
        {
            byte[] toReturn = new byte[source.Length];

            for (int i = 0; i < source.Length; i++)
            {
                byte shiftedByte = source[i];
                shiftedByte += (byte)(i + 1);
                toReturn[i] = shiftedByte;
            }

            return toReturn;
        }
    }
}
