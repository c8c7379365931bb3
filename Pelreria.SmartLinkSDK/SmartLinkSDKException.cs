using System;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Raised by the SDK when it is used wrongly.
    /// </summary>
    [Serializable]
    public class SmartLinkSDKException : Exception
    {
        public SmartLinkSDKException(string message)
            : base(message)
        {
        }
    }
}
