using Evtevel.Core.ViewModels;

namespace Evtevel.Core
{
	/// <summary>
	/// The metered paywall: how many free reads are left, counting a read, and leaving the
	/// paywall screens.
	/// </summary>
	public interface IPaywallService : IService
	{
		bool IsTicksLeft();

		void TickContent(ActiveArticle article);

		void CancelPressPlus();
	}
}
