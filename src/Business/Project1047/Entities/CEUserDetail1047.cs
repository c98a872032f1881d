using System;
using System.Collections.Generic;
using Dymaxium.Library.Entities;

namespace Project1047.Business.Entities
{
	/// <summary>A user's record, keyed by the user's own id.</summary>
	[Serializable]
	public class CEUserDetail1047 : CEntityBase
	{
		/// <summary>The user's id: the key, given by the caller.</summary>
		public int User_ID { get; set; }
		/// <summary>The user's name.</summary>
		public string Username { get; set; }
		/// <summary>The user's e-mail address.</summary>
		public string Email { get; set; }
		/// <summary>1 when the user is deleted, else 0.</summary>
		public int IsDeleted { get; set; }
		/// <summary>1 when the user asked for access by e-mail, else 0.</summary>
		public int IsRequestAccessEmail { get; set; }
		/// <summary>1 when the user has role access, else 0.</summary>
		public int IsRoleAccess { get; set; }
	}

	/// <summary>A list of CEUserDetail1047.</summary>
	[Serializable]
	public class CEUserDetail1047s : List<CEUserDetail1047> { }

	/// <summary>The columns of CEUserDetail1047; the first is the key.</summary>
	public enum enColUserDetail1047 { User_ID, Username, Email, IsDeleted, IsRequestAccessEmail, IsRoleAccess }

	/// <summary>The users that the user filter returns.</summary>
	[Serializable]
	public class CUserItem1047s : List<CEUserDetail1047> { }

	/// <summary>The sort columns of the user filter.</summary>
	public enum enColCUserItem1047 { User_ID, Username, Email, IsDeleted, IsRequestAccessEmail, IsRoleAccess }
}
