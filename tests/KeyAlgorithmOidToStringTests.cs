/*
 * Checks the identifier lookup in three cases: a listed identifier returns its family, algorithm
 * and full name; an identifier that only shares a listed prefix throws
 * ArgumentOutOfRangeException; and null throws ArgumentNullException.
 */
using System;
using Xunit;

namespace melterel
{
    public class KeyAlgorithmOidToStringTests
    {
        [Fact]
        public void KnownOidReturnsItsThreeDetails()
        {
            AlgorithmDetails details = KeyAlgorithmOidToString.OIDToString("1.2.840.113549.1.1.4");

            Assert.Equal("RSA", details.Family);
            Assert.Equal("MD5", details.Algorithm);
            Assert.Equal("RSA_MD5", details.FullName);
        }

        [Fact]
        public void ChildOfKnownOidThrowsWithoutParentFallback()
        {
            // This expects no fallback to a shorter listed prefix, so the lookup must match the
            // whole identifier.
            Assert.Throws<ArgumentOutOfRangeException>(() => KeyAlgorithmOidToString.OIDToString("1.2.840.113549.1.1.11"));
        }

        [Fact]
        public void NullOidThrowsArgumentNullException()
        {
            Assert.Throws<ArgumentNullException>(() => KeyAlgorithmOidToString.OIDToString(null));
        }
    }
}
