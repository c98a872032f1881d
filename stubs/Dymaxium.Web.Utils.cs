// Stand-in for the maker's web sign-in and settings (Dymaxium.Web.Utils), which can't be had: the host signs a user in through CUtils.User.
using System;

namespace Dymaxium.Web.Utils
{
	/// <summary>A signed-in user.</summary>
	[Serializable]
	public class CUser
	{
		/// <summary>The user's id.</summary>
		public int AuthUserID { get; set; }
	}

	/// <summary>The application settings that write calls carry.</summary>
	[Serializable]
	public class CEAppSettings { }

	/// <summary>The web utilities: the signed-in user.</summary>
	public static class CUtils
	{
		/// <summary>The signed-in user, set by the host.</summary>
		public static CUser User;

		/// <summary>Returns the signed-in user.</summary>
		public static CUser GetUser() { return User; }

		/// <summary>Returns the id of the signed-in user.</summary>
		public static int GetUserID() { return User.AuthUserID; }
	}
}
