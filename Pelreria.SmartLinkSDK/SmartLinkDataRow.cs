using System.Collections.Generic;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// A value in a SmartLink row: a SmartLinkDataValue, or a nested SmartLinkDataTable.
    /// </summary>
    public interface ISmartLinkDataValue
    {
    }

    /// <summary>
    /// One SmartLink row, keyed by upper-case field name.
    /// </summary>
    public class SmartLinkDataRow : Dictionary<string, ISmartLinkDataValue>, ISmartLinkDataValue
    {
    }
}
