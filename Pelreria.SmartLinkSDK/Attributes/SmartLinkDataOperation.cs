/*
 * Bit flags that combine, so Update plus Get gives 5; None is 0.
 */
using System;

namespace Pelreria.SmartLinkSDK.Attributes
{
	[Flags]
	public enum SmartLinkDataOperation
	{
		None = 0,
		Update = 1,
		Add = 2,
		Get = 4
	}
}
