/*
 * Holds account credentials; the two-argument constructor builds one identical value for user
 * name, password and email.
 */
namespace Evtevel.Core
{
	public class UserInfo
	{
		public UserInfo ()
		{
		}

		public UserInfo(string uid,string deviceId){
			// For example, uid "u1" and deviceId "d9" give "u1%3FWin8d9" for all three properties,
			// and TargetId stays null.
			this.UserName = uid + "%3FWin8" + deviceId;
			this.Password = uid + "%3FWin8" + deviceId;
			this.Email = uid + "%3FWin8" + deviceId;
		}

		public string UserName { get; set; }
		public string Password { get; set; }
		public string Email { get; set; }
		public string TargetId{ get; set; }

		public override string ToString()
		{
			return string.Format("[UserInfo: UserName={0}, Password={1}, Email={2}, TargetId={3}]", UserName, Password, Email, TargetId);
		}
	}
}
