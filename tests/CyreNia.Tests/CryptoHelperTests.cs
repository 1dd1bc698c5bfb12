/*
 * Pins the MD5 and SHA-256 helpers to fixed Base64 digests of one input, so any change to the
 * encoding or the output breaks.
 */
using CyreNia.Droid;
using Xunit;

namespace CyreNia.Tests
{
    public class CryptoHelperTests
    {
        [Fact]
        public void HashesAreBase64OfTheUtf8Digest()
        {
            Assert.Equal("XrY7u+Ae7tCTyyK7j1rNww==", CryptoHelper.EncryptionByMD5Crypto("hello world"));
            Assert.Equal("uU0nuZNNPgilLlLX2n2r+sSE7+N6U4DukIj3rOLvzek=", CryptoHelper.EncryptionBySHA256Crypto("hello world"));
        }
    }
}
