/*
 * Converts stored right strings into enum values. Visibility and simple-access parsing fall back
 * to the most restrictive value on empty, null or non-numeric input. Extended-rights parsing lets
 * parse errors propagate.
 */
using System;

namespace Pelreria.Util.Security
{
    /// <summary>
    /// Summary description for SecurityManager, i.e. rights.
    /// </summary>
    public class SecurityManager
    {
        #region VisibilityRights

        /// <summary>
        /// An integer outside the enum is still cast, so "5" returns (VisibilityRights)5.
        /// </summary>
        public static VisibilityRights VisibilityRightsParse( string s_value )
        {

            try
            {
                if( s_value.Length > 0 )
                {
                    return (VisibilityRights) int.Parse( s_value );
                }
                else
                {
                    return VisibilityRights.Invisible;
                }

            }

            catch
            {

                return VisibilityRights.Invisible;

            }

        }

        #endregion

        #region AccessRights

        /// <summary>
        /// Has no catch, so null, non-numeric or out-of-range input such as "300" throws. "6"
        /// yields New | Save.
        /// </summary>
        public static AccessExtendedRights AccessRightsParse( string s_value )
        {

            if( s_value.Length > 0 )
            {
                return (AccessExtendedRights) byte.Parse( s_value );
            }
            else
            {
                return AccessExtendedRights.None;
            }
            
        }

        /// <summary>
        /// Only an empty string or zero denies access, and any other integer permits it. For
        /// example, "-3" gives AccessPermitted.
        /// </summary>
        public static AccessSimpleRights AccessSimpleRightsParse( string s_value )
        {

            try
            {
                if( ( s_value.Length == 0 ) || ( int.Parse( s_value ) == 0 ) )
                {
                    return AccessSimpleRights.AccessDenied;
                }
                else
                {
                    return AccessSimpleRights.AccessPermitted;
                }
            }

            catch
            {

                return AccessSimpleRights.AccessDenied;
            
            }

        }

        #endregion

    }

    #region VisibilityRights

    public enum VisibilityRights
    {
        /// <summary>
        /// Visible is 0, so an unset VisibilityRights value means Visible.
        /// </summary>
        Visible = 0,
        Invisible = 1,
        ReadOnly = 2
    }

    #endregion

    #region AccessRights

    /// <summary>
    /// Values are single bits meant to be combined, and View is an alias of Read.
    /// </summary>
    [Flags()]
    public enum AccessExtendedRights : byte
    {
        None = 0,
        Read = 1,
        New = 2,
        Save = 4,
        SaveAs = 8,
        Delete = 16,
        Print = 32,
        Link = 64,
        /// <summary>Seeing the records (the pages check it): the Read right.</summary>
        View = Read
    }

    public enum AccessSimpleRights
    {
        AccessPermitted = 1,
        AccessDenied = 0
    }

    #endregion

}
