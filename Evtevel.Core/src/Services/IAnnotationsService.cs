namespace Evtevel.Core.Services
{
	/// <summary>
	/// The social annotations (likes, shares, comments) of the articles.
	/// </summary>
	public interface IAnnotationsService : IService
	{
	}
}
