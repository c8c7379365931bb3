/*
 * Report states numbered 0 to 7 in order, InvalidTag 0, Completed 7.
 */
namespace Pelreria.Enumeration
{
	public enum ReportStates
	{
		InvalidTag,
		Starting,
		ReadingParameters,
		WaitingInQueue,
		Processing,
		WaitingToSend,
		Sending,
		Completed
	}
}
