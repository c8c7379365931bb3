/*
 * Turns a SmartLink ReturnSendData into either the same object, when its Detail is "OK", or a
 * typed exception chosen by the Detail code.
 */
using Pelreria.Data.Provider.Base;

namespace Pelreria.Data.Provider
{
    public class ExceptionHelper
    {
        /// <summary>
        /// Detail is matched exactly and case-sensitively. Any unlisted value, including null or an
        /// empty string, reaches default and throws SmartLinkUnknownException, which does not carry
        /// the code.
        /// </summary>
        public static ReturnSendData HandleResultException(ReturnSendData result)
        {
            switch (result.Detail)
            {
                case "SMARTLINK_COMMAND_INVALID":
                    throw new SmartLinkInvalidCommandException("SMARTLINK_COMMAND_INVALID");
                case "SMARTLINK_ERROR_TCPIP_CONNECTION":
                    throw new SmartLinkTCPIPException("SMARTLINK_ERROR_TCPIP_CONNECTION");
                // This code shares SmartLinkInvalidCommandException with
                // SMARTLINK_COMMAND_INVALID, so a catcher can tell the two apart only by the
                // message.
                case "SMARTLINK_NETWORK_ERROR":
                    throw new SmartLinkInvalidCommandException("SMARTLINK_NETWORK_ERROR");
                case "SMARTLINK_NO_SERVER_CONNECTION":
                    throw new SmartLinkNoServerConnectionException("SMARTLINK_NO_SERVER_CONNECTION");
                case "SMARTLINK_REACH_MAXIMUM_CONNECTION":
                    throw new SmartLinkMaximumConnectionException("SMARTLINK_REACH_MAXIMUM_CONNECTION");
                case "SMARTLINK_UNKNOWN_WEB_ID":
                    throw new SmartLinkUnkownWebIDException("SMARTLINK_UNKNOWN_WEB_ID");
                // Both unknown-ID codes raise the same exception type, distinguished only by their
                // message text.
                case "SMARTLINK_UNKNOWN_WEB_SDK_ID":
                    throw new SmartLinkUnkownWebIDException("SMARTLINK_UNKNOWN_WEB_SDK_ID");
                case "SMARTLINK_SECURITYRESTRICTED":
                    throw new SmartLinkSecurityRestrictedException("SMARTLINK_SECURITYRESTRICTED");
                case "SMARTLINK_REACH_MAXIMUM_COMPONENT":
                    throw new SmartLinkReachMaximumComponentException("SMARTLINK_REACH_MAXIMUM_COMPONENT");
                case "SMARTLINK_MAC_ADDRESS_ALREADY_EXIST":
                    throw new SmartLinkMacAddressExistsException("SMARTLINK_MAC_ADDRESS_ALREADY_EXIST");
                default:
                    throw new SmartLinkUnknownException();
                // The position after default does not matter in a C# switch; "OK" still matches
                // here and returns the input unchanged.
                case "OK":
                    return result;
            }
        }
    }
}
