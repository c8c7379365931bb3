/*
 * Builds TripleDES crypto transforms by calling the provider's non-public "_NewEncryptor" instance
 * method through reflection, passing the key and IV directly rather than through the public
 * CreateEncryptor path. The parameterless overloads take Key and IV from the provider, and both
 * decryptor overloads end in the same reflective call.
 */
using System;
using System.Security.Cryptography;
using System.Reflection;

namespace Pelreria.Encrypt
{
    public static class DESCryptoExtensions
    {
        public static ICryptoTransform CreateWeakEncryptor(this TripleDESCryptoServiceProvider cryptoProvider,
            byte[] key, byte[] iv)        
        {
            MethodInfo mi = cryptoProvider.GetType().GetMethod("_NewEncryptor", 
                BindingFlags.NonPublic | BindingFlags.Instance);
            
            // Mode and FeedbackSize are read from the provider at call time, so set them before
            // asking for a transform.
            Object[] args = { key, cryptoProvider.Mode, iv, cryptoProvider.FeedbackSize, 0 };
            
            return mi.Invoke(cryptoProvider, args) as ICryptoTransform;
        }

        public static ICryptoTransform CreateWeakEncryptor(this TripleDESCryptoServiceProvider cryptoProvider)
        {
            return CreateWeakEncryptor(cryptoProvider, cryptoProvider.Key, cryptoProvider.IV);
        }

        public static ICryptoTransform CreateWeakDecryptor(this TripleDESCryptoServiceProvider cryptoProvider,
            byte[] key, byte[] iv)
        {
            return CreateWeakEncryptor(cryptoProvider, key, iv); 
        }

        public static ICryptoTransform CreateWeakDecryptor(this TripleDESCryptoServiceProvider cryptoProvider)
        {
            return CreateWeakDecryptor(cryptoProvider, cryptoProvider.Key, cryptoProvider.IV); 
        }
    }
}
