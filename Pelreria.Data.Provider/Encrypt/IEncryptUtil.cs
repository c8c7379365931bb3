/*
 * COM contract implemented by EncryptUtil, with fixed dispatch IDs for late-bound callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelreria.Encrypt
{
	[Guid("1091D1E3-8018-4850-9353-4A1580532534")]
    public interface IEncryptUtil
    {
        [DispId(1)]
        string Encrypt(string input, string key);

        [DispId(2)]
        string Decrypt(string input, string key);
    }
}
