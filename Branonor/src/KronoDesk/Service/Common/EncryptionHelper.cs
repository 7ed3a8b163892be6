using Branonor.KronoDesk.Service.Common.Extensions;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>Provides encryption (AES-256)/decryption for strings.</summary>
    public class EncryptionHelper
    {
        #region Encryption Key/VCT data

        /// <summary>The provided encrpytion key for AES</summary>
        private static readonly byte[] ENCRYPT_KEY1 = new byte[16];

        /// <summary>The provided encrpytion key for AES</summary>
        private static readonly byte[] ENCRYPT_KEY2 = new byte[16];

        /// <summary>The provided encrpytion VCT for AES</summary>
        private static readonly byte[] ENCRYPT_VCT1 = new byte[8];
        
        /// <summary>The provided encrpytion VCT for AES</summary>
        private static readonly byte[] ENCRYPT_VCT2 = new byte[8];
        #endregion

        /// <summary>Encryption transformer</summary>
        private readonly ICryptoTransform EncryptorTransform;
        /// <summary>Decryption transformer</summary>
        private readonly ICryptoTransform DecryptorTransform;

        /// <summary>Text encoder</summary>
        private readonly UTF8Encoding UTFEncoder;

        #region Constructor(s)

        /// <summary>Creates a new instance of EncryptionHelper using the provided defaults.</summary>
        public EncryptionHelper()
        {
            // The order KEY2 then KEY1 must stay fixed, or values encrypted earlier will no longer
            // decrypt; the joined key must be 16, 24 or 32 bytes.
            byte[] encryptionKey = ENCRYPT_KEY2.JoinBytes(ENCRYPT_KEY1);
            // The joined vector must be 16 bytes, the AES block size, or creating the transforms
            // throws.
            byte[] encryptionVCT = ENCRYPT_VCT2.JoinBytes(ENCRYPT_VCT1);

            // Only the transforms are kept; the provider is disposed once they exist.
            using (var RM = new AesCryptoServiceProvider())
            {
                // Both transforms are shared by every call on this instance, so one instance
                // should not be used from several threads at once.
                this.EncryptorTransform = RM.CreateEncryptor(encryptionKey, encryptionVCT);
                this.DecryptorTransform = RM.CreateDecryptor(encryptionKey, encryptionVCT);
                this.UTFEncoder = new UTF8Encoding();
            }
        }
        #endregion

        #region Encrpytion/Decryption

        #region Byte/String Methods

        /// <summary>Encrypts a string into a Base64-encoded string.</summary>
        /// <param name="value">Text to encrypt.</param>
        /// <param name="emptyReturnAsIs">Return the provided value instead of NULL if it is null, empty.</param>
        /// <returns>The encrypted string.</returns>
        /// <exception cref="System.Security.Cryptography.CryptographicException">The inner error message of an exception thrown through this means every likely throw at: http://msdn.microsoft.com/en-us/library/system.security.cryptography.cryptostream.write.aspx</exception>
        public string EncryptToString(string value, bool emptyReturnAsIs = false)
        {
            // Check to make sure there is a value specified
            if (String.IsNullOrWhiteSpace(value)) return (emptyReturnAsIs) ? value : null;

            // Convert the byte array into a Base64 string
            // Fail: CryptographicException
            return Convert.ToBase64String(this.Encrypt(value));
        }

        /// <summary>Encrypts a string</summary>
        /// <param name="textValue">The string to encrypt</param>
        /// <returns>The encrypted array</returns>
        private byte[] Encrypt(string textValue)
        {
            // Convert to byte array
            byte[] plainValue = this.UTFEncoder.GetBytes(textValue);
            // Encrypt the passed value and output as well known array and string
            var EncryptStreamBack = new MemoryStream();
            // In write mode the ciphertext is pushed into EncryptStreamBack as plaintext is
            // written.
            var EncryptStream = new CryptoStream(EncryptStreamBack, this.EncryptorTransform, CryptoStreamMode.Write);

            // Fail: CryptographicException
            EncryptStream.Write(plainValue, 0, plainValue.Length);
            // Writes the padded last block. With the default PKCS7 padding, 5 bytes of input give
            // 16 bytes of output and 16 bytes give 32.
            EncryptStream.FlushFinalBlock();

            // Rewind before reading, or Read returns no bytes.
            EncryptStreamBack.Position = 0;

            // Read the data out of the crypto stream.
            var encryptedByteArray = new byte[EncryptStreamBack.Length];
            EncryptStreamBack.Read(encryptedByteArray, 0, encryptedByteArray.Length);

            EncryptStream.Close();
            EncryptStreamBack.Close();

            return encryptedByteArray;
        }

        /// <summary>Decrypts a Base64 String</summary>
        /// <param name="EncryptedString">The string to decrypt</param>
        /// <returns>The decrypted string, or an empty string if it could not be decrypted</returns>
        public string DecryptString(string EncryptedString)
        {
            // A null or non-Base64 input, a wrong key or bad padding all return String.Empty, so
            // callers cannot tell a failure from an encrypted empty value.
            try
            {
                // Convert the Base64 string into a byte array
                // Fail: ArgumentNullException; FormatException;
                // This doesn't need a cryptographic failure catch, since retrieving bytes from a string does not cause one.
                byte[] encryptedValue = Convert.FromBase64String(EncryptedString);

                // Decrypt the passed value and output as well known string
                return this.Decrypt(encryptedValue);
            }
            catch (Exception)
            { // Catching all exceptions because of likely other ones thrown, and would need extra support... just faster this way.
                return String.Empty;
            }
        }

        /// <summary>Decrypts a byte array and produces a decrypted string.</summary>
        /// <param name="EncryptedValue">The byte array to be decrypted.</param>
        /// <returns>The decrypted string.</returns>
        /// <exception cref="System.Security.Cryptography.CryptographicException">The inner error message of an exception thrown through this means every likely throw at: http://msdn.microsoft.com/en-us/library/system.security.cryptography.cryptostream.write.aspx</exception>
		public string Decrypt(byte[] EncryptedValue)
        {
            // Unlike DecryptString this throws CryptographicException, for example when the length
            // is not a multiple of 16 or the padding is invalid.
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, this.DecryptorTransform, CryptoStreamMode.Write);

            // Fail: CryptographicException
            cs.Write(EncryptedValue, 0, EncryptedValue.Length);
            // Checks and strips the padding; a wrong key usually fails here.
            cs.FlushFinalBlock();

            // Rewind before reading the plaintext back out.
            ms.Position = 0;

            // Read the data out of the crypto stream.
            var decryptedBytes = new byte[ms.Length];
            ms.Read(decryptedBytes, 0, decryptedBytes.Length);

            // Close the streams.
            ms.Close();

            // Convert the byte array back into a single string and return it for use.
            return this.UTFEncoder.GetString(decryptedBytes);
        }
        #endregion
        
        #endregion

        /// <summary>Generates a new pair of encryption keys for use in robust systems from System.Security.Cryptography.AesCryptoServiceProvider.GenerateKey().</summary>
        /// <returns>A new array of encryption keys</returns>
        public static byte[] GenerateEncryptionKey()
        {
            // The default key size is 256 bits, giving 32 bytes, the length the constructor builds
            // from the two 16-byte key fields.
            using (var encryptor = new AesCryptoServiceProvider())
            {
                encryptor.GenerateKey();
                return encryptor.Key;
            }
        }
        /// <summary>Generates a new pair of encryption keys for use in robust systems from System.Security.Cryptography.AesCryptoServiceProvider.GenerateIV().</summary>
        /// <returns>A new array of encryption keys</returns>
        public static byte[] GenerateEncryptionVector()
        {
            // Returns 16 bytes, the length the constructor builds from the two 8-byte vector
            // fields.
            using (var encryptor = new AesCryptoServiceProvider())
            {
                encryptor.GenerateIV();
                return encryptor.IV;
            }
        }
    }
}
