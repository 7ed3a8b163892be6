using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class HistoryChangeSetView
    {
        [DataMember] public int HistoryChangeSetViewId { get; set; }
        /// <summary>
        /// SHA-256 of the UTF-8 bytes of the text, as lowercase hex; HistoryChangeSet compares it
        /// with the stored SignatureHash.
        /// </summary>
        public static string GetHashSha256(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder hex = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
