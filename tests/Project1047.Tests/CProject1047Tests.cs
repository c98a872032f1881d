/*
 * Drives the user list filter, the user modification key and the model scenario sync and list
 * queries against a fresh SQLite file per test, so the identity values assigned in each fact start
 * at 1. Two query wrappers reduce each result to an array of IDs, so one assertion checks both
 * which rows match and their order. Each wrapper default is a value the assertions treat as no
 * filter, so every call names only the criteria under test.
 */
using System.Linq;
using Base.Business.Entities;
using Project1047.Business.Entities;
using Project1047.Service.Client;
using Xunit;

namespace Project1047.Tests
{
	public class CProject1047Tests : CTestBase
	{
		readonly CSCProject1047 _csc = CSCProject1047.Instance();

		static void SaveUser(int id, string username, string email, int isDeleted, int isRequestAccessEmail, int isRoleAccess) => CSCUserDetail1047.Instance().Save(Settings,
			new CEUserDetail1047 { User_ID = id, Username = username, Email = email, IsDeleted = isDeleted, IsRequestAccessEmail = isRequestAccessEmail, IsRoleAccess = isRoleAccess }, null);

		/// <summary>
		/// With every default, all four saved users come back in User_ID order, so -1, null, the
		/// empty string and 0 each leave their filter off, and a page size of 0 returns the whole
		/// list.
		/// </summary>
		int[] Users(int isDeleted = -1, string username = null, string email = "", int isRequestAccessEmail = -1, string search = null, int isFilterRoleAccess = 0,
			enColCUserItem1047 sortColumn = enColCUserItem1047.User_ID, bool sortAscending = true, int pageSize = 0, int pageNum = 1)
			=> _csc.UserGetByForeignKeyFilterV2(isDeleted, username, email, isRequestAccessEmail, search, isFilterRoleAccess, sortColumn, sortAscending, pageSize, pageNum).Select(user => user.User_ID).ToArray();

		static CEModelScenario Scenario(short shareType, int userID, int isDefault, string modelID, string name)
			=> new CEModelScenario { Share_Type_ID = shareType, User_ID = userID, IsDefault = isDefault, Model_ID = modelID, Name = name, Data = "{}" };

		int[] Scenarios(short shareType = -1, int userID = -1, int isDefault = -1, string modelID = null, string name = "",
			enColModelScenario sortColumn = enColModelScenario.ModelScenario_ID, bool sortAscending = true, int pageSize = 0, int pageNum = 1)
			=> _csc.ModelScenarioGetByForeignKey1047(shareType, userID, isDefault, modelID, name, sortColumn, sortAscending, pageSize, pageNum).Select(scenario => scenario.ModelScenario_ID).ToArray();

		[Fact]
		public void UserFilter_EachFilterAndSearchNarrowTheList_SortedAndPaged()
		{
			SaveUser(1, "ann", "ann@a.org", 0, 1, 1);
			SaveUser(2, "bob", "bob@b.org", 1, 0, 0);
			SaveUser(3, "carl", "carl@a.org", 0, 0, 1);
			SaveUser(4, "dora", "dora@b.org", 0, 1, 0);
			Assert.Equal(new[] { 1, 2, 3, 4 }, Users());
			Assert.Equal(new[] { 2 }, Users(isDeleted: 1));
			Assert.Equal(new[] { 1, 3, 4 }, Users(isDeleted: 0));
			// Matching ignores case and takes substrings: AR finds carl alone, and @A.org finds
			// the two a.org addresses.
			Assert.Equal(new[] { 3 }, Users(username: "AR"));
			Assert.Equal(new[] { 1, 3 }, Users(email: "@A.org"));
			Assert.Equal(new[] { 2, 3 }, Users(isRequestAccessEmail: 0));
			Assert.Equal(new[] { 2 }, Users(search: "bo"));
			// The search text also reaches the email, since b.org matches bob and dora, whose
			// usernames lack it.
			Assert.Equal(new[] { 2, 4 }, Users(search: "b.org"));
			Assert.Equal(new[] { 1, 3 }, Users(isFilterRoleAccess: 1));
			Assert.Equal(new[] { 4 }, Users(isDeleted: 0, search: "b.org"));
			// Username descending gives dora, carl, bob, ann, and page 2 of size 2 is bob then
			// ann, so page numbers start at 1.
			Assert.Equal(new[] { 2, 1 }, Users(sortColumn: enColCUserItem1047.Username, sortAscending: false, pageSize: 2, pageNum: 2));
		}

		[Fact]
		public void UserModificationKey_StaysWithoutAWrite_AndChangesAfterASaveOrADelete()
		{
			string empty = _csc.GetUserModificationKey();
			SaveUser(1, "ann", "ann@a.org", 0, 0, 0);
			SaveUser(2, "bob", "bob@b.org", 0, 0, 0);
			string inserted = _csc.GetUserModificationKey();
			Assert.NotEqual(empty, inserted);
			// Two reads with no write in between must give the same key, while an update and a
			// delete each change it.
			Assert.Equal(inserted, _csc.GetUserModificationKey());
			SaveUser(1, "anna", "ann@a.org", 0, 0, 0);
			string updated = _csc.GetUserModificationKey();
			Assert.NotEqual(inserted, updated);
			CSCUserDetail1047.Instance().Delete(Settings, new CEUserDetail1047 { User_ID = 2 });
			Assert.NotEqual(updated, _csc.GetUserModificationKey());
		}

		[Fact]
		public void SyncOffline_InsertsThenUpdatesAndDeletes()
		{
			CEModelScenarios inserted = _csc.SyncOfflineModelScenarios(Settings, new CEModelScenarios { Scenario(1, 7, 1, "m1", "Base"), Scenario(1, 7, 0, "m1", "Peak") }, null, false);
			Assert.Equal(new[] { 1, 2 }, inserted.Select(scenario => scenario.ModelScenario_ID));
			// Both audit fields come from user 7, whom CTestBase signs in.
			Assert.Equal((7, 7), (inserted[0].Created_By, inserted[1].Modified_By));
			inserted[0].Data = "{\"load\":2}";
			// The first list is saved and the second removed: afterwards only scenario 1 remains,
			// the returned list holds just the saved row, and its Created_Date survives the
			// update.
			CEModelScenarios updated = _csc.SyncOfflineModelScenarios(Settings, new CEModelScenarios { inserted[0] }, new CEModelScenarios { inserted[1] }, true);
			Assert.Equal((1, "{\"load\":2}"), (updated.Single().ModelScenario_ID, updated.Single().Data));
			Assert.Equal(inserted[0].Created_Date, updated[0].Created_Date);
			Assert.Equal(new[] { 1 }, Scenarios());
		}

		[Fact]
		public void ModelScenarioList_FiltersByEachColumn_SortedAndPaged()
		{
			_csc.SyncOfflineModelScenarios(Settings, new CEModelScenarios { Scenario(1, 7, 1, "m1", "Base"), Scenario(2, 7, 0, "m1", "Peak"),
				Scenario(1, 8, 0, "m2", "Base case"), Scenario(1, 7, 0, "m1", "Base low") }, null, false);
			Assert.Equal(new[] { 2 }, Scenarios(shareType: 2));
			Assert.Equal(new[] { 3 }, Scenarios(userID: 8));
			Assert.Equal(new[] { 1 }, Scenarios(isDefault: 1));
			Assert.Equal(new[] { 1, 2, 4 }, Scenarios(modelID: "m1"));
			// Name matching is a case-insensitive substring, so BASE finds Base, Base case and
			// Base low.
			Assert.Equal(new[] { 1, 3, 4 }, Scenarios(name: "BASE"));
			Assert.Equal(new[] { 4 }, Scenarios(isDefault: 0, modelID: "m1", name: "base"));
			// Name descending orders Peak, Base low, Base case, Base, so the second page of two
			// holds scenarios 3 and 1.
			Assert.Equal(new[] { 3, 1 }, Scenarios(sortColumn: enColModelScenario.Name, sortAscending: false, pageSize: 2, pageNum: 2));
		}
	}
}
