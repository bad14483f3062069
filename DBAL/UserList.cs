/*
 * An untyped ArrayList of UserInfo entries, indexed by position or by login name; name lookup
 * scans in order and uses the first match.
 */
using System.Collections;
namespace DBAL
{
	
	/// <summary>
	/// Zusammenfassung für UserList.
	/// </summary>
	public class UserList:ArrayList
	{
		public UserInfo this[int Index] 
		{
			get {return (UserInfo) base[Index];}
			set {base[Index] = value;}
		}

		public UserInfo this[string LoginName] 
		{
			get 
			{
				for (int i = 0; i < this.Count; i++)
					if (((UserInfo)this[i]).LoginName == LoginName)
						return (UserInfo) this[i];
				return null;
			}
			set 
			{
				// Replaces the first match only; when no entry has that name, nothing is added.
				for (int i = 0; i < this.Count; i++)
					if (((UserInfo)this[i]).LoginName == LoginName)
					{
						this[i] = value;
						return;
					}
			}
		}
	}

}
