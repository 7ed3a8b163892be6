using System;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Contains the encryption and decryption methods
    /// </summary>
    public class EncryptionHelper
    {
        private ICryptoTransform EncryptorTransform, DecryptorTransform;
        private UTF8Encoding UTFEncoder;

        //These are the prod mode encryption keys/vectors
        private byte[] Key = Convert.FromBase64String(DataModelResources.prodMode_dataModel_aesKey.StartsWith("op:/")
            ? DataModelResources.devMode_dataModel_aesKey
            : DataModelResources.prodMode_dataModel_aesKey);
        /// <summary>
        /// As with Key, a prod resource starting with "op:/" is replaced by the dev one. Both must
        /// be valid base64, or construction throws FormatException.
        /// </summary>
        private byte[] Vector = Convert.FromBase64String(DataModelResources.prodMode_dataModel_aesVector.StartsWith("op:/")
            ? DataModelResources.devMode_dataModel_aesVector
            : DataModelResources.prodMode_dataModel_aesVector);

        /// <summary>
        /// Constructor that initializes all encryption objects
        /// Used key/vector
        /// </summary>
        public EncryptionHelper()
        {
            // Under an enforced FIPS policy, RijndaelManaged throws on .NET Framework, so the
            // FIPS-validated AES provider is used. Either way, Key must be 16, 24 or 32 bytes and
            // Vector 16 bytes, or CreateEncryptor throws.
            if (CryptoConfig.AllowOnlyFipsAlgorithms)
            {
                //If we're in a FIPS environment use AesCryptoServiceProvider
                AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
                EncryptorTransform = aesProvider.CreateEncryptor(Key, Vector);
                DecryptorTransform = aesProvider.CreateDecryptor(Key, Vector);
                UTFEncoder = new System.Text.UTF8Encoding();
            }
            else
            {
                //Otherwise we can use the faster RijndaelManaged implemented by Microsoft
                //Create the encryption objects
                RijndaelManaged RM = new RijndaelManaged();
                EncryptorTransform = RM.CreateEncryptor(Key, Vector);
                DecryptorTransform = RM.CreateDecryptor(Key, Vector);
                UTFEncoder = new System.Text.UTF8Encoding();
            }
        }

        /// <summary>
        /// Generates an encryption key
        /// </summary>
        public static byte[] GenerateEncryptionKey()
        {
            // With default settings both providers produce a 32-byte (256-bit) key.
            if (CryptoConfig.AllowOnlyFipsAlgorithms)
            {
                //If we're in a FIPS environment use AesCryptoServiceProvider
                AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
                aesProvider.GenerateKey();
                return aesProvider.Key;
            }
            else
            {
                //Otherwise we can use the faster RijndaelManaged implemented by Microsoft
                RijndaelManaged rm = new RijndaelManaged();
                rm.GenerateKey();
                return rm.Key;
            }
        }

        /// <summary>
        /// Generates an encryption vector
        /// </summary>
        public static byte[] GenerateEncryptionVector()
        {
            // Both providers produce a 16-byte IV, one block.
            if (CryptoConfig.AllowOnlyFipsAlgorithms)
            {
                //If we're in a FIPS environment use AesCryptoServiceProvider
                AesCryptoServiceProvider aesProvider = new AesCryptoServiceProvider();
                aesProvider.GenerateIV();
                return aesProvider.IV;
            }
            else
            {
                //Otherwise we can use the faster RijndaelManaged implemented by Microsoft
                RijndaelManaged rm = new RijndaelManaged();
                rm.GenerateIV();
                return rm.IV;
            }
        }

        /// <summary>
        /// Encrypts the passed in plain text value and returns it in a string
        /// that can be stored in a HTML form or URL querystring.
        /// </summary>
        /// <param name="TextValue">The text value to encrypt</param>
        /// <returns>The encrypted value</returns> 
        /// <seealso cref="DecryptString"/> 
        /// <seealso cref="Encrypt(string)"/> 
        /// <seealso cref="Decrypt(byte[])"/> 
        public string EncryptToStringForURL(string TextValue)
        {
            //Return the bytes as a string of three-digit numbers
            return ByteArrToString(Encrypt(TextValue));
        }

        /// <summary>
        /// Encrypts the passed in plain text value and returns it as a string
        /// </summary>
        /// <param name="value">The text value to encrypt</param>
        /// <param name="emptyReturnAsIs">Do we return an empty string or null if passed an emptyish string</param>
        /// <returns>The encrypted value</returns> 
        /// <seealso cref="DecryptString"/> 
        /// <seealso cref="Encrypt(string)"/> 
        /// <seealso cref="Decrypt(byte[])"/> 
        public string EncryptToString(string value, bool emptyReturnAsIs = false)
        {
            // Null or whitespace is never encrypted. With emptyReturnAsIs the original value comes
            // back unchanged, which may be null or "  ".
            if (string.IsNullOrWhiteSpace(value))
            {
                if (emptyReturnAsIs)
                {
                    return value;
                }
                else
                {
                    return null;
                }
            }
            //Return a regular base64 encoded string
            return Convert.ToBase64String(Encrypt(value));
        }

        /// <summary>
        /// Encrypts the string passed in using the key and vector
        /// supplied with the class and returns a byte array
        /// </summary>
        /// <param name="textValue">The text to encrypt</param>
        /// <returns>The encrypted byte array</returns>
        /// <seealso cref="DecryptString"/> 
        /// <seealso cref="EncryptToString"/> 
        /// <seealso cref="Decrypt"/> 
        public byte[] Encrypt(string textValue)
        {
            //Convert the plain text value into a byte array using
            //the UTF-8 encoding
            byte[] PlainTextValue = UTFEncoder.GetBytes(textValue);

            //Create a memory stream and a CryptoStream Object and pass the memory stream
            //object as a parameter into the CryptoStream Object 
            MemoryStream MemStream = new MemoryStream();
            CryptoStream CryptoStream = new CryptoStream(MemStream, EncryptorTransform, CryptoStreamMode.Write);

            //Store the values into the stream then flush the stream
            CryptoStream.Write(PlainTextValue, 0, PlainTextValue.Length);
            // FlushFinalBlock writes the padded last block. Without it the trailing bytes never
            // reach MemStream and the ciphertext is cut short. With the default PKCS7 padding and
            // 16-byte blocks, 5 bytes of text give 16 bytes of output, and exactly 16 bytes give
            // 32.
            CryptoStream.FlushFinalBlock();

            //Reset our index and read the memorystream data into an byte array
            MemStream.Position = 0;
            // The "- 1 + 1" cancels out, so the size is MemStream.Length. Convert.ToInt32 throws
            // OverflowException above int.MaxValue.
            byte[] Result = new byte[Convert.ToInt32(MemStream.Length) - 1 + 1];
            MemStream.Read(Result, 0, Result.Length);

            //close the streams
            CryptoStream.Close();
            MemStream.Close();

            return Result;
        }

        /// <summary>
        /// Decrypts the encrypted string back to its plain text value
        /// if invalid, returns an empty string
        /// </summary>
        /// <param name="EncryptedString">The encrypted string of three-digit byte values</param>
        /// <returns>The unencrypted plain text or blank if fails</returns> 
        /// <seealso cref="EncryptToString"/> 
        /// <seealso cref="Encrypt(string)"/> 
        /// <seealso cref="Decrypt(byte[])"/> 
        public string DecryptString(string EncryptedString)
        {
            try
            {
                // Input must be in the three-digit form made by EncryptToStringForURL. The base64
                // output of EncryptToString fails to parse here.
                return Decrypt(StrToByteArray(EncryptedString));                
            }
            catch (Exception)
            {
                // Any failure ends here: bad digits, a length that is not a multiple of three,
                // null input or bad padding. Callers cannot tell a failure from an encrypted empty
                // string, which also decrypts to "".
                return "";
            }
        }

        /// <summary>
        /// Decrypts the encrypted byte array back into plain text using
        /// the key and vector supplied in the class
        /// </summary>
        /// <param name="EncryptedValue">The byte array to decrypt</param>
        /// <returns>The decrypted plain text</returns> 
        /// <seealso cref="EncryptToString"/> 
        /// <seealso cref="Encrypt(string)"/> 
        /// <seealso cref="DecryptString(string)"/> 
        public string Decrypt(byte[] EncryptedValue)
        {
            MemoryStream MemStream = new MemoryStream();
            // Null EncryptedValue throws NullReferenceException on the Write below, before
            // decryption starts.
            CryptoStream CryptoStream = new CryptoStream(MemStream, DecryptorTransform, CryptoStreamMode.Write);

            //Write the byte array into the stream then flush the stream
            CryptoStream.Write(EncryptedValue, 0, EncryptedValue.Length);
            // Here the padding is checked and stripped. A wrong key or IV, or truncated or altered
            // input, throws CryptographicException at this point.
            CryptoStream.FlushFinalBlock();

            //Reset our index and read the memorystream data into an byte array
            MemStream.Position = 0;
            byte[] Result = new byte[Convert.ToInt32(MemStream.Length) - 1 + 1];
            MemStream.Read(Result, 0, Result.Length);

            //Close the streams
            MemStream.Close();

            //UTF-8 encode the byte array into a string
            return UTFEncoder.GetString(Result);
        }

        /// <summary>
        /// Takes the string passed and converts it to a byte array, each 3 characters is one item in the byte array.
        /// </summary>
        /// <param name="str">The string to convert to a byte array</param>
        /// <returns>The converted byte array</returns>
        /// <seealso cref="ByteArrToString"/> 
        public byte[] StrToByteArray(string str)
        {
            //if the string is empty then vomit back misery
            if (str.Length == 0)
            {
                throw new Exception("Invalid string value in StrToByteArray");
            }

            byte val;
            // The length is floored. "0012" gives a one-item array, and then Substring(3, 3)
            // throws ArgumentOutOfRangeException. A segment above 255, such as "256", makes
            // Byte.Parse throw OverflowException.
            byte[] byteArr = new byte[str.Length / 3];
            int i = 0;
            int j = 0;
            //iterate through the string, segment by segment
            do
            {
                //register the current segment
                val = System.Byte.Parse(str.Substring(i, 3));
                //add it to the array
                byteArr[j++] = val;
                i += 3;
            }
            while (i < str.Length);

            //Return th array
            return byteArr;
        }

        /// <summary>
        /// Converts a byte array into a plain string that can be used as a
        /// query string parameter.
        /// </summary>
        /// <param name="byteArr">The byte array to convert</param>
        /// <returns>The string with each byte written as three digits</returns> 
        /// <seealso cref="StrToByteArray"/> 
        public string ByteArrToString(byte[] byteArr)
        {
            byte val;
            string tempStr = "";
            // GetUpperBound(0) is Length - 1, so an empty array returns "".
            for (int i = 0; i <= byteArr.GetUpperBound(0); i++)
            {
                val = byteArr[i];
                // Every byte is padded to exactly three digits so StrToByteArray can split on
                // fixed widths. For example, 7 becomes "007" and 42 becomes "042". A 16-byte
                // ciphertext becomes 48 digits.
                if (val < (byte)10)
                    tempStr += "00" + val.ToString();
                else if (val < (byte)100)
                    tempStr += "0" + val.ToString();
                else
                    tempStr += val.ToString();
            }
            return tempStr;
        }
    }
}
