namespace Pelreria.SmartLinkSDK
{
	/// <summary>
	/// Interface for making a component buildable
	/// </summary>
	public interface IBuildableComponent
	{
		/// <summary>
		/// The session this component belongs to; it can be replaced after creation.
		/// </summary>
		OperatorSession Session { get; set; }
	}
}
