/*
 * Declares the purchase steps as an enum whose last member is None.
 */
namespace Syranex.Core
{
	public enum PurchaseStep
	{
		Receipt,
		UserRegistered,
		CodeSent,
		Confirmed,
		Info,
		DailyLimit,
		None
	}
}
