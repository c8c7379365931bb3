using System;

namespace Pelreria.Silverlight.Common
{
    /// <summary>
    /// An operator's rights on one kind of record, as the host page passes them (the byte value or
    /// the names). The values are the server's (Pelreria.Util.Security); ReadOnly is the Read right
    /// and Write the Save right.
    /// </summary>
    [Flags]
    public enum AccessExtendedRights : byte
    {
        Read = 1,
        New = 2,
        Save = 4,
        SaveAs = 8,
        Delete = 16,
        ReadOnly = Read,
        Write = Save
    }

    /// <summary>What the operator may do with the rights the host page gave; no rights allow nothing.</summary>
    public static class Authentication
    {
        public static bool IsUserAbleToAddSchedule(AccessExtendedRights? rights) { return Has(rights, AccessExtendedRights.New); }
        public static bool IsUserAbleToUpdateSchedule(AccessExtendedRights? rights) { return Has(rights, AccessExtendedRights.Save); }
        public static bool IsUserAbleToSaveAsSchedule(AccessExtendedRights? rights) { return Has(rights, AccessExtendedRights.SaveAs); }
        public static bool IsUserAbleToDeleteSchedule(AccessExtendedRights? rights) { return Has(rights, AccessExtendedRights.Delete); }

        private static bool Has(AccessExtendedRights? rights, AccessExtendedRights right)
        {
            return rights.HasValue && rights.Value.HasFlag(right);
        }
    }
}
