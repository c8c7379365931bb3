using Pelreria.SmartLinkSDK.DAL.UnSafe;

namespace Pelreria.SmartLinkSDK.WCF
{
    /// <summary>
    /// The client end of ISmartLinkCallback, held by the InstanceContext of the TCP connection
    /// (DataService.OpenSmartLinkConnection with a port): hands the records the service pushes to
    /// the callbacks given to SmartLinkCall.EnableCallback.
    /// </summary>
    internal class SmartLinkCallback : ISmartLinkCallback
    {
        public void EventCallback(int theInputLength, string theInput)
        {
            SmartLinkSDKImports.theEventCallback callback = SmartLinkCall.eventCallback;
            if (callback != null)
                callback(theInputLength, theInput);
        }

        public void StateCallback(int theInputLength, string theInput)
        {
            SmartLinkSDKImports.theStateCallback callback = SmartLinkCall.stateCallback;
            if (callback != null)
                callback(theInputLength, theInput);
        }
    }
}
