/*
 * Declares exception types that derive directly from System.Exception and add no members, so they
 * differ only by type. Each one except the last passes a single message string to the base
 * constructor.
 */
using System;

namespace Pelreria.Data.Provider
{
    /// <summary>
    /// Thrown by ExceptionHelper for a SmartLink error; the message is the SmartLink error name.
    /// WebStation's Global picks its error page by the exact type.
    /// </summary>
    public class SmartLinkInvalidCommandException : Exception
    {
        /// <summary>
        /// The string goes to Exception unchanged, so Message on the caught object returns it as
        /// given.
        /// </summary>
        public SmartLinkInvalidCommandException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A catch clause for a specific type here must come before one for plain Exception, which
    /// would also match it.
    /// </summary>
    public class SmartLinkTCPIPException : Exception
    {
        public SmartLinkTCPIPException(string message) : base(message)
        {
        }
    }

    public class SmartLinkSecurityRestrictedException : Exception
    {
        public SmartLinkSecurityRestrictedException(string message) : base(message)
        {
        }
    }

    public class SmartLinkReachMaximumComponentException : Exception
    {
        public SmartLinkReachMaximumComponentException(string message) : base(message)
        {
        }
    }

    public class SmartLinkMacAddressExistsException : Exception
    {
        public SmartLinkMacAddressExistsException(string message) : base(message)
        {
        }
    }

    public class SmartLinkUnkownWebIDException : Exception
    {
        public SmartLinkUnkownWebIDException(string message) : base(message)
        {
        }
    }

    public class SmartLinkNoServerConnectionException : Exception
    {
        public SmartLinkNoServerConnectionException(string message) : base(message)
        {
        }
    }

    public class SmartLinkMaximumConnectionException : Exception
    {
        public SmartLinkMaximumConnectionException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// With no declared constructor, only the implicit parameterless one exists, so Message holds
    /// the default Exception text.
    /// </summary>
    public class SmartLinkUnknownException : Exception
    {
    }
}
