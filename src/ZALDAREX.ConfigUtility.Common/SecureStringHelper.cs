using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

namespace ZALDAREX.ConfigUtility.Common
{
    /// <summary>
    /// Encrypts pins for the current user (DPAPI) so that only the encrypted text is kept.
    /// </summary>
    public static class SecureStringHelper
    {
        /// <summary>
        /// One DPAPI call at a time: Mono makes the user's key on first use, and threads that
        /// race to make it encrypt with keys that are then lost.
        /// </summary>
        private static readonly object dpapiLock = new object();

        /// <summary>
        /// Gets the pin encrypted for the current user, as Base64 text.
        /// </summary>
        public static string GetSecureStringEncrypted(SecureString pin)
        {
            // Two bytes per UTF-16 char, so a 6-char pin needs a 12-byte buffer. The copy below
            // reads exactly that many bytes from the unmanaged string, so no terminator is
            // included.
            byte[] plain = new byte[pin.Length * sizeof(char)];
            IntPtr unicodePin = Marshal.SecureStringToGlobalAllocUnicode(pin);
            try
            {
                Marshal.Copy(unicodePin, plain, 0, plain.Length);
                // Only the Protect call is locked. The copy above runs outside it, so the lock is
                // held no longer than the DPAPI call needs.
                lock (dpapiLock)
                {
                    return Convert.ToBase64String(ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser));
                }
            }
            finally
            {
                // Both the managed bytes and the unmanaged copy are wiped on every path, including
                // when Protect throws. So plain pin bytes never outlive this call.
                Array.Clear(plain, 0, plain.Length);
                Marshal.ZeroFreeGlobalAllocUnicode(unicodePin);
            }
        }

        /// <summary>
        /// Gets the pin back from its encrypted text.
        /// </summary>
        public static SecureString GetSecureStringDecrypted(string encryptedPin)
        {
            byte[] plain;
            // Base64 decoding runs inside the lock, so malformed text throws before any DPAPI call
            // is made.
            lock (dpapiLock)
            {
                plain = ProtectedData.Unprotect(Convert.FromBase64String(encryptedPin), null, DataProtectionScope.CurrentUser);
            }
            SecureString pin = new SecureString();
            try
            {
                // Takes two bytes per char, in the same byte order the encrypt side copied them.
                // Output of GetSecureStringEncrypted always has an even length.
                for (int i = 0; i < plain.Length; i += sizeof(char))
                {
                    pin.AppendChar(BitConverter.ToChar(plain, i));
                }
            }
            finally
            {
                // The plain bytes are cleared even if building the SecureString throws.
                Array.Clear(plain, 0, plain.Length);
            }
            return pin;
        }
    }
}
