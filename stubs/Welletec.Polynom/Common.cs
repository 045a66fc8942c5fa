// Stand-in for the common helpers of the maker's Welletec.Polynom assembly.
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace Welletec.Polynom.Common
{
    public static class Environment
    {
        /// <summary>
        /// Settable, so that a test can point it at a folder of its own.
        /// </summary>
        public static string TempDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "Welletec.Polynom");
    }

    public enum DbmsTypes
    {
        Sqlite
    }
}

namespace Welletec.Polynom.Common.Compress
{
    public static class Compressor
    {
        public static byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new GZipStream(output, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (var zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}

namespace Welletec.Polynom.Common.Hashes
{
    public static class FastMd5
    {
        public static System.Guid CalculateToGuid(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                return new System.Guid(md5.ComputeHash(data));
            }
        }
    }
}
