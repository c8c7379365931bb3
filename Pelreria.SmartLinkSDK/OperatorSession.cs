using System;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// The operator session a component is read or written with.
    /// </summary>
    [Serializable]
    public class OperatorSession
    {
    }
}
