using System;
using Project1047.Business.Entities;
using Project1047.Business.Service.Generated;
using Base.Business.Entities;
using Dymaxium.Web.Utils;

namespace Project1047.Business.Service
{
	/// <summary>Service side operations of module Project1047: the user list and the model scenarios.</summary>
	public class CSProject1047
	{
		#region initialization
		/// <summary>The users: the UserDetail1047 rows.</summary>
		static readonly CSUserDetail1047 _users = new CSUserDetail1047();

		/// <summary>The model scenarios.</summary>
		static readonly CSBase<CEModelScenario, CEModelScenarios, enColModelScenario> _modelScenarios = new CSBase<CEModelScenario, CEModelScenarios, enColModelScenario>();
		#endregion

		#region Users
		/// <summary>Returns the users that pass every filter, sorted and paged.</summary>
		/// <remarks>A negative number or a null or empty string applies no filter; IsFilterRoleAccess 1 keeps the users with role access, 0 applies no filter.</remarks>
		/// <param name="Search">Text that the Username or the Email contains.</param>
		public CUserItem1047s UserGetByForeignKeyFilterv2(int authUserID, int IsDeleted, string Username, string Email, int IsRequestAccessEmail, string Search, int IsFilterRoleAccess, enColCUserItem1047 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// The conditions are joined with AND; Search matches Username OR Email. Equal adds to
			// this same filter and returns it.
			CSFilter filter = new CSFilter().Equal("IsDeleted", IsDeleted).Contains(Username, "Username").Contains(Email, "Email").Equal("IsRequestAccessEmail", IsRequestAccessEmail).Contains(Search, "Username", "Email");
			// Only 1 adds the role condition; 0, -1 or any other value keeps every user. The
			// enColCUserItem1047 names match the table's columns, so they can be used in ORDER BY.
			return _users.Query<CUserItem1047s>(IsFilterRoleAccess == 1 ? filter.Equal("IsRoleAccess", 1) : filter, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>Returns a key that changes with each save or delete of a UserDetail1047, so that a caller can tell that its user list is stale.</summary>
		public string GetUserModificationKey(int authUserID)
		{
			// Count and latest Modified_Date joined by "-": an insert or a delete changes the
			// count, and an update changes the date. An empty table gives "0-" because ifnull
			// turns the null max into "".
			return CSDatabase.Run("SELECT count(*) || '-' || ifnull(max(Modified_Date), '') FROM UserDetail1047", new object[0], command => (string)command.ExecuteScalar());
		}
		#endregion

		#region Model scenarios
		/// <summary>Returns the model scenarios that pass every filter, sorted and paged.</summary>
		/// <remarks>A negative number or a null or empty string applies no filter; name keeps the scenarios whose Name contains it.</remarks>
		public CEModelScenarios ModelScenarioGetByForeignKey1047(int authUserID, short share_Type_ID, int userID, int isDefault, string modelID, string name, enColModelScenario sortColumn, bool sortAscending, int pageSize, int pageNum)
		{
			// share_Type_ID widens to long for Equal. Model_ID must match exactly, while name only
			// has to be contained.
			CSFilter filter = new CSFilter().Equal("Share_Type_ID", share_Type_ID).Equal("User_ID", userID).Equal("IsDefault", isDefault).Equal("Model_ID", modelID).Contains(name, "Name");
			return _modelScenarios.Query<CEModelScenarios>(filter, sortColumn, sortAscending, pageSize, pageNum);
		}

		/// <summary>Saves the scenarios updated offline and deletes the ones deleted offline; a null list means nothing to do for it.</summary>
		/// <returns>The updated scenarios as stored.</returns>
		public CEModelScenarios SyncOfflineModelScenarios(int authUserID, CEAppSettings appSettings, CEModelScenarios updatedScenarios, CEModelScenarios deletedScenarios, string saveComment, bool deepSave)
		{
			CEModelScenarios saved = new CEModelScenarios();
			// Each save is a separate statement with no transaction. A scenario that fails
			// validation throws, which keeps the saves before it and skips the rest and every
			// delete.
			foreach (CEModelScenario scenario in updatedScenarios ?? new CEModelScenarios()) { saved.Add(_modelScenarios.Save(authUserID, appSettings, scenario, saveComment, deepSave)); }
			// Deletes run after the saves, so a scenario in both lists ends up deleted.
			_modelScenarios.Delete(authUserID, appSettings, deletedScenarios ?? new CEModelScenarios());
			return saved;
		}
		#endregion
	}
}
