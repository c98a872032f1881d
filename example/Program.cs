/*
 * Runs the product resource, user and model scenario clients once against a fresh SQLite file and
 * prints what they read back. The database path is set before the first call, and the signed-in
 * user set on CUtils is what the saved rows' Created_By shows. Each section saves rows first, then
 * reads them back through a key lookup, a keyword search or a filtered, sorted and paged query.
 */
using System;
using System.IO;
using Base.Business.Entities;
using Project1047.Business.Entities;
using Project1047.Business.Service.Generated;
using Project1047.Service.Client;
using Dymaxium.Web.Utils;

namespace Project1047.Example
{
	/// <summary>Uses the library through the CSC classes, on a database file of its own.</summary>
	public static class Program
	{
		public static void Main()
		{
			string file = Path.Combine(AppContext.BaseDirectory, "example.db");
			// Deleting the old file lets the keys start again, so the lookup of key 1 below finds
			// the first resource saved.
			File.Delete(file);
			CSDatabase.ConnectionString = "Data Source=" + file;
			CUtils.User = new CUser { AuthUserID = 7 };
			CEAppSettings settings = new CEAppSettings();

			CSCProductResource1047 resources = CSCProductResource1047.Instance();
			resources.Save(settings, new CEProductResource1047 { Name = "Manual", Url = "https://example.org/manual" }, "added");
			resources.Save(settings, new CEProductResource1047 { Name = "Release notes", Url = "https://example.org/notes" }, "added");
			CEProductResource1047 manual = resources.GetByPrimaryKey(1);
			Console.WriteLine("Product resource 1: " + manual.Name + ", " + manual.Url + ", saved by user " + manual.Created_By);
			// The keyword is matched case-insensitively in Name and Url, so only Release notes,
			// key 2, is printed.
			foreach (CEProductResource1047 resource in resources.GetSearch("NOTES", 10, 1)) { Console.WriteLine("Search 'NOTES': " + resource.ProductResource_ID + " " + resource.Name); }

			CSCUserDetail1047 users = CSCUserDetail1047.Instance();
			users.Save(settings, new CEUserDetail1047 { User_ID = 7, Username = "ann", Email = "ann@example.org", IsRoleAccess = 1 }, "added");
			users.Save(settings, new CEUserDetail1047 { User_ID = 8, Username = "bob", Email = "bob@example.org" }, "added");
			// The -1 values and nulls apply no filter, "example.org" is searched in Username or
			// Email, and 0 leaves role access unfiltered, so both users come back, sorted by
			// Username descending: bob, then ann.
			foreach (CEUserDetail1047 user in CSCProject1047.Instance().UserGetByForeignKeyFilterV2(-1, null, null, -1, "example.org", 0, enColCUserItem1047.Username, false, 10, 1))
			{
				Console.WriteLine("User: " + user.User_ID + " " + user.Username + " " + user.Email + ", role access " + user.IsRoleAccess);
			}

			CSCProject1047.Instance().SyncOfflineModelScenarios(settings, new CEModelScenarios
			{
				new CEModelScenario { Share_Type_ID = 1, User_ID = 7, IsDefault = 1, Model_ID = "m1", Name = "Base", Data = "{\"load\":1}" },
				new CEModelScenario { Share_Type_ID = 1, User_ID = 7, Model_ID = "m1", Name = "Peak", Data = "{\"load\":2}" }
			}, null, false);
			foreach (CEModelScenario scenario in CSCProject1047.Instance().ModelScenarioGetByForeignKey1047(-1, 7, -1, "m1", null, enColModelScenario.Name, true, 10, 1))
			{
				Console.WriteLine("Model scenario: " + scenario.ModelScenario_ID + " " + scenario.Name + " " + scenario.Data + ", default " + scenario.IsDefault);
			}
		}
	}
}
