namespace Evtevel.Plugin.Social.SocialNetworksService.DataObjects
{
	/// <summary>
	/// Gender reported by a social login profile.
	/// </summary>
	public enum GenderType
	{
		Male,
		Female
	}
}
