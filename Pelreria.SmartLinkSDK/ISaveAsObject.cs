/*
 * Contract for types that produce a DataComponent through a parameterless SaveAs call.
 */
namespace Pelreria.SmartLinkSDK
{
	public interface ISaveAsObject
	{
		DataComponent SaveAs();
	}
}
