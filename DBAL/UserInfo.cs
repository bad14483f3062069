namespace DBAL
{
	/// <summary>
	/// UserInfo enthält Informationen über User und Rechte
	/// </summary>
	public class UserInfo
	{
		public string LoginName;
		public string DefaultDatabase;

		/// <summary>
		/// DefaultDatabase stays null with this constructor.
		/// </summary>
		public UserInfo(string Loginname)
		{
			LoginName = Loginname;
			DefaultDatabase = null;
		}

		public UserInfo(string Username, string DefaultDatabase)
		{
			this.LoginName = Username;
			this.DefaultDatabase = DefaultDatabase;
		}

	}

}
