using System;
using Project1047.Business.Entities;
using Project1047.Business.Service.Generated;
using Dymaxium.Library.Entities;

namespace Project1047.Business.Service
{
	/// <summary>Service side operations of module UserDetail1047.</summary>
	public class CSUserDetail1047 : CSBase<CEUserDetail1047, CEUserDetail1047s, enColUserDetail1047>
	{
		#region GetByForeignKey
		/// <summary>Returns the UserDetail1047 of the user.</summary>
		public CEUserDetail1047s GetByForeignKey(int authUserID, int User_ID)
		{
			// A page size of 0 means no paging. User_ID is the key, so the list holds at most one
			// row.
			return GetByForeignKey(authUserID, User_ID, enColUserDetail1047.User_ID, true, 0, 1);
		}

		/// <summary>Returns the UserDetail1047 of the user, sorted and paged.</summary>
		public CEUserDetail1047s GetByForeignKey(int authUserID, int User_ID, enColUserDetail1047 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return Query<CEUserDetail1047s>(new CSFilter().Where("User_ID = {0}", User_ID), SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>Returns the UserDetail1047 of the user that contain the keyword, sorted and paged.</summary>
		public CEUserDetail1047s GetSearchByForeignKey(int authUserID, int User_ID, string Keyword, int PageSize, int PageNum, enColUserDetail1047 SortColumn, bool SortAscending)
		{
			// The keyword's parameter comes first (@p0) and User_ID takes the next one; the
			// conditions are joined with AND.
			return Query<CEUserDetail1047s>(Search(Keyword).Where("User_ID = {0}", User_ID), SortColumn, SortAscending, PageSize, PageNum);
		}
		#endregion

		#region Validate
		/// <summary>Validates a UserDetail1047: it needs a User_ID above 0 and a Username.</summary>
		public override CValidationResult Validate(int authUserID, CEUserDetail1047 UserDetail1047)
		{
			CValidationResult result = new CValidationResult();
			// Save sends a key of 0 as NULL for the database to number, so this rule keeps each
			// user under the caller's id. Negative ids are refused as well.
			if (UserDetail1047.User_ID <= 0) { result.Messages.Add("User_ID must be above 0."); }
			if (string.IsNullOrWhiteSpace(UserDetail1047.Username)) { result.Messages.Add("Username is required."); }
			return result;
		}
		#endregion
	}
}
