/*
 * Checks that user details keep the User_ID the caller gives and that validation blocks a save
 * before anything is stored.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Project1047.Business.Entities;
using Project1047.Service.Client;
using Xunit;

namespace Project1047.Tests
{
	public class CUserDetail1047Tests : CTestBase
	{
		readonly CSCUserDetail1047 _csc = CSCUserDetail1047.Instance();

		[Fact]
		public void Save_KeepsTheCallersKey_AndTheForeignKeyKeepsThatUsersRow()
		{
			_csc.Save(Settings, new CEUserDetail1047 { User_ID = 12, Username = "ann", Email = "ann@example.org" }, null);
			_csc.Save(Settings, new CEUserDetail1047 { User_ID = 5, Username = "bob", Email = "bob@example.org" }, null, false);
			Assert.Equal("ann", _csc.GetByPrimaryKey(12).Username);
			// The foreign key is the User_ID itself, so each foreign-key query returns only that
			// user's row, and a search under user 12 cannot find bob.
			Assert.Equal(new[] { 5 }, _csc.GetByForeignKey(5).Select(user => user.User_ID));
			Assert.Equal(new[] { 12 }, _csc.GetByForeignKey(12, enColUserDetail1047.Username, false, 10, 1).Select(user => user.User_ID));
			Assert.Empty(_csc.GetSearchByForeignKey(12, "bob", 10, 1, enColUserDetail1047.Username, true));
			Assert.Single(_csc.GetSearchByForeignKey(5, "BOB", 10, 1, enColUserDetail1047.Username, true));
		}

		[Fact]
		public void Validate_NeedsAUserIdAboveZeroAndAUsername()
		{
			// Messages come in this order: a default entity has User_ID 0 and no username, and the
			// failed save leaves the table empty.
			Assert.Equal(new[] { "User_ID must be above 0.", "Username is required." }, _csc.Validate(new CEUserDetail1047()).Messages);
			Assert.Throws<ValidationException>(() => _csc.Save(Settings, new CEUserDetail1047 { Username = "ann" }, null));
			Assert.Empty(_csc.GetAll());
		}
	}
}
