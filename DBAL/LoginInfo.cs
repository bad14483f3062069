namespace DBAL
{
	/// <summary>
	/// Zusammenfassung für LoginInfo.
	/// </summary>
	public class LoginInfo:UserInfo
	{
		/// <summary>
		/// Kept as given, next to the login name from UserInfo.
		/// </summary>
		public string Password;

		public LoginInfo(string Username, string Password) : base(Username)
		{
			this.Password = Password;
		}

	}

}
