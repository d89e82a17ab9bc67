using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Talrolio.SDK.Security
{
    /// <summary>
    /// Signs a request without sending the secret: the signature is the SHA-256 of the key, the
    /// secret and the current UTC minute (yyyyMMddHHmm), as lowercase hex. It changes every minute,
    /// so the server compares it with the minutes around its own clock.
    /// </summary>
    public class HashedTimeSignatureGenerator
    {
        public string CreateSignature(string key, string secret)
        {
            string stamp = DateTime.UtcNow.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(key + secret + stamp));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }
    }
}
