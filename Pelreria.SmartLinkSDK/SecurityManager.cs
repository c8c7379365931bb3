/*
 * Converts text values into the SDK's rights enumerations, falling back to Invisible, None or
 * AccessDenied for empty input.
 */
namespace Pelreria.SmartLinkSDK
{
	public class SecurityManager
	{       
        internal static Pelreria.Enumeration.VisibilityRights VisibilityRightsParse(string s_value)
        {
            try
            {
                // Any integer is cast, even one with no named member; null or non-numeric text
                // lands in the catch and gives Invisible.
                if (s_value.Length > 0)
                    return (Pelreria.Enumeration.VisibilityRights)int.Parse(s_value);

                return Pelreria.Enumeration.VisibilityRights.Invisible;
            }
            catch
            {
                return Pelreria.Enumeration.VisibilityRights.Invisible;
            }
        }

        internal static Pelreria.Enumeration.AccessExtendedRights AccessRightsParse(string s_value)
        {
            // No catch here: non-numeric text, a value outside 0 to 255 such as "256", or null
            // throws to the caller.
            if (s_value.Length > 0)
                return (Pelreria.Enumeration.AccessExtendedRights)byte.Parse(s_value);

            return Pelreria.Enumeration.AccessExtendedRights.None;
        }

        internal static Pelreria.Enumeration.AccessSimpleRights AccessSimpleRightsParse(string s_value)
        {
            try
            {
                // Only zero denies: "-1" or "7" permits, while empty, null or unparsable text is
                // denied.
                if (s_value.Length == 0 || int.Parse(s_value) == 0)
                    return Pelreria.Enumeration.AccessSimpleRights.AccessDenied;

                return Pelreria.Enumeration.AccessSimpleRights.AccessPermitted;
            }
            catch
            {
                return Pelreria.Enumeration.AccessSimpleRights.AccessDenied;
            }
        }
	}
}
