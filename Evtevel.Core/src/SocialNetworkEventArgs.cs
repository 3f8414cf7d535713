/*
 * Plain holder for a name and an IsShared flag, set through the constructor or the properties; it
 * has no base class.
 */
namespace Evtevel.Core
{
	public class SocialNetworkEventArgs
	{
		string _name;
		bool _isShared;

		public SocialNetworkEventArgs()
		{
		}
		public SocialNetworkEventArgs(string name, bool isShared)
		{
			_name = name;
			_isShared = isShared;
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public bool IsShared
		{
			get
			{
				return _isShared;
			}
			set
			{
				_isShared = value;
			}
		}
	}
}
