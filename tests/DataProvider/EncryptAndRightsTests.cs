/*
 * Checks small helpers in isolation: the string cipher's round trip with one key and its failure
 * with another, the parsing of right codes from text into enums, and how a reply's Detail code
 * becomes a typed exception. No test shares state with another.
 */
using System.Security.Cryptography;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base;
using Pelreria.Encrypt;
using Pelreria.Util.Security;
using Xunit;

namespace Backend.Tests.DataProvider
{
    public class EncryptAndRightsTests
    {
        [Fact]
        public void EncryptUtilRoundTripsAWebKeyAndRejectsAWrongKey()
        {
            EncryptUtil util = new EncryptUtil();
            // The first argument is the text, the second the key; the result must differ from the
            // text.
            string secret = util.Encrypt("A1B2C3D4E5F6", "WebStationKey-2024");

            Assert.NotEqual("A1B2C3D4E5F6", secret);
            Assert.Equal("A1B2C3D4E5F6", util.Decrypt(secret, "WebStationKey-2024"));
            // ThrowsAny passes for CryptographicException or any type derived from it.
            Assert.ThrowsAny<CryptographicException>(() => util.Decrypt(secret, "AnotherKey"));
        }

        [Fact]
        public void VisibilityRightsParse()
        {
            Assert.Equal(VisibilityRights.ReadOnly, SecurityManager.VisibilityRightsParse("2"));
            // Empty and non-numeric text both fall back to Invisible instead of throwing.
            Assert.Equal(VisibilityRights.Invisible, SecurityManager.VisibilityRightsParse(""));
            Assert.Equal(VisibilityRights.Invisible, SecurityManager.VisibilityRightsParse("yes"));
        }

        [Fact]
        public void AccessRightsParse()
        {
            // "5" is read as a flag combination, Read together with Save; empty text gives None.
            Assert.Equal(AccessExtendedRights.Read | AccessExtendedRights.Save, SecurityManager.AccessRightsParse("5"));
            Assert.Equal(AccessExtendedRights.None, SecurityManager.AccessRightsParse(""));
            // Unlike the visibility parse, a number the enum can't hold is not mapped to a
            // default: "300" throws.
            Assert.Throws<System.OverflowException>(() => SecurityManager.AccessRightsParse("300"));
        }

        [Fact]
        public void AccessSimpleRightsParse()
        {
            // "-1" means permitted; "0" and the unparsable "x" both give denied.
            Assert.Equal(AccessSimpleRights.AccessPermitted, SecurityManager.AccessSimpleRightsParse("-1"));
            Assert.Equal(AccessSimpleRights.AccessDenied, SecurityManager.AccessSimpleRightsParse("0"));
            Assert.Equal(AccessSimpleRights.AccessDenied, SecurityManager.AccessSimpleRightsParse("x"));
        }

        [Fact]
        public void ExceptionHelperThrowsTheExceptionGlobalExpects()
        {
            ReturnSendData ok = new ReturnSendData() { Detail = "OK" };
            // An OK reply is handed back as the very same object, not a copy.
            Assert.Same(ok, ExceptionHelper.HandleResultException(ok));
            // Each known Detail code maps to its own exception type, with the code itself as the
            // message; any other code gives the generic unknown exception.
            Assert.Equal("SMARTLINK_UNKNOWN_WEB_SDK_ID", Assert.Throws<SmartLinkUnkownWebIDException>(
                () => ExceptionHelper.HandleResultException(new ReturnSendData() { Detail = "SMARTLINK_UNKNOWN_WEB_SDK_ID" })).Message);
            Assert.Throws<SmartLinkNoServerConnectionException>(() => ExceptionHelper.HandleResultException(new ReturnSendData() { Detail = "SMARTLINK_NO_SERVER_CONNECTION" }));
            Assert.Throws<SmartLinkMaximumConnectionException>(() => ExceptionHelper.HandleResultException(new ReturnSendData() { Detail = "SMARTLINK_REACH_MAXIMUM_CONNECTION" }));
            Assert.Throws<SmartLinkUnknownException>(() => ExceptionHelper.HandleResultException(new ReturnSendData() { Detail = "SMARTLINK_SOMETHING" }));
        }
    }
}
