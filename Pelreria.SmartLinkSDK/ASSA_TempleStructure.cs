/*
 * Declares visibility levels and a byte-backed set of access-right bit flags.
 */
namespace Pelreria.SmartLinkSDK
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Pelreria.SmartLinkSDK;

    #region INTERNAL ENUMS
    public enum VisibilityRights
    {
        Visible = 0,
        Invisible = 1,
        ReadOnly = 2,
    }

    /// <summary>
    /// Each right occupies its own bit, so Read | Save | Delete is 0x15 and all seven together make
    /// 0x7F, which fits within the byte.
    /// </summary>
    [System.Flags()]
    public enum AccessExtendedRights : byte
    {
        None = 0x0,
        Read = 0x1,
        New = 0x2,
        Save = 0x4,
        SaveAs = 0x8,
        Delete = 0x10,
        Print = 0x20,
        Link = 0x40,
    }
    #endregion
}
