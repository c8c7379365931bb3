/*
 * Profiles start at 3, Unknown 3 through Installer 7, so default 0 is unnamed.
 */
namespace Pelreria.Enumeration
{
	public enum TenantProfiles
	{
		Unknown = 3,
		Tenant,
		Maintenance,
		Owner,
		Installer
	}
}
