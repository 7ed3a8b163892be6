namespace Branonor.KronoDesk.Service.Common.Extensions
{
    public static class ByteArrayExtensions
    {
        /// <summary>Returns a new array holding the first array's bytes followed by the second's.</summary>
        public static byte[] JoinBytes(this byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            first.CopyTo(result, 0);
            second.CopyTo(result, first.Length);
            return result;
        }
    }
}
