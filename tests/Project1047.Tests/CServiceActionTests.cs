/*
 * Calls the resource and user client services through named ServiceAction objects. It checks that
 * a name with its arguments reaches the matching operation and that an action fitting no operation
 * fails with NotSupportedException.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Project1047.Business.Entities;
using Project1047.Service.Client;
using Dymaxium.Library.Entities;
using Xunit;

namespace Project1047.Tests
{
	public class CServiceActionTests : CTestBase
	{
		readonly CSCProductResource1047 _resources = CSCProductResource1047.Instance();
		readonly CSCUserDetail1047 _users = CSCUserDetail1047.Instance();

		[Fact]
		public void PerformActions_RunTheNamedOperationOfEitherModule()
		{
			CEProductResource1047 saved = _resources.PerformActionSingle(Settings, new ServiceAction("Save", new CEProductResource1047 { Name = "Alpha" }, "by action", false));
			// The third argument of the Save action ends up as Save_Comment, and Created_By is the
			// signed-in user 7.
			Assert.Equal((1, 7, "by action"), (saved.ProductResource_ID, saved.Created_By, saved.Save_Comment));
			Assert.IsType<CEUserDetail1047>(_users.PerformActionSingleCustom(Settings, new ServiceAction("Save", new CEUserDetail1047 { User_ID = 3, Username = "ann" }, null, false)));
			Assert.Equal("ann", ((CEUserDetail1047)_users.PerformActionSingleCustom(Settings, new ServiceAction("GetByPrimaryKey", 3, false))).Username);
			// The search ignores case, so ALP finds Alpha.
			Assert.Equal(new[] { "Alpha" }, _resources.PerformActionMultiple(Settings, new ServiceAction("GetSearch", "ALP", 0, 1)).Select(resource => resource.Name));
			Assert.Equal(3, ((CEUserDetail1047)_users.PerformActionMultipleCustom(Settings, new ServiceAction("GetByForeignKey", 3)).Single()).User_ID);
			Assert.Single(_resources.PerformActionMultipleCustom(Settings, new ServiceAction("GetByForeignKey")));
		}

		[Fact]
		public void PerformActions_RefuseAnActionThatFitsNoOperation_AndPassOnTheOperationsError()
		{
			// An unknown name, GetSearch without its paging arguments, and a multi-row operation
			// called through the single-result method each throw NotSupportedException, and the
			// message names the action.
			Assert.Contains("Publish", Assert.Throws<NotSupportedException>(() => _resources.PerformActionSingle(Settings, new ServiceAction("Publish"))).Message);
			Assert.Throws<NotSupportedException>(() => _resources.PerformActionMultiple(Settings, new ServiceAction("GetSearch", "alp")));
			Assert.Throws<NotSupportedException>(() => _resources.PerformActionSingle(Settings, new ServiceAction("GetAll")));
			// A failed validation inside Save surfaces as its own ValidationException rather than
			// a wrapped error.
			Assert.Throws<ValidationException>(() => _users.PerformActionSingle(Settings, new ServiceAction("Save", new CEUserDetail1047(), null, false)));
		}
	}
}
