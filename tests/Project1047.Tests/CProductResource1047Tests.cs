/*
 * Tests the product resource client from end to end: numbering and auditing on save, refusal of
 * invalid rows, deletes, sorting and paging, and keyword search. Each test expects an empty table
 * and signed-in user 7 at its start, so keys begin at 1.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Project1047.Business.Entities;
using Project1047.Service.Client;
using Dymaxium.Web.Utils;
using Xunit;

namespace Project1047.Tests
{
	public class CProductResource1047Tests : CTestBase
	{
		readonly CSCProductResource1047 _csc = CSCProductResource1047.Instance();

		CEProductResource1047 Save(string name) => _csc.Save(Settings, new CEProductResource1047 { Name = name, Url = "https://" + name.ToLower() + ".example" }, "add " + name);

		static string[] Names(IEnumerable<CEProductResource1047> resources) => resources.Select(resource => resource.Name).ToArray();

		[Fact]
		public void Save_NumbersNewRows_AndAnUpdateKeepsCreatedAndChangesModified()
		{
			CEProductResource1047 first = Save("Alpha");
			Assert.Equal((1, 2), (first.ProductResource_ID, Save("Beta").ProductResource_ID));
			Assert.Equal((7, 7, "add Alpha"), (first.Created_By, first.Modified_By, first.Save_Comment));
			CUtils.User = new CUser { AuthUserID = 9 };
			first.Name = "Gamma";
			CEProductResource1047 updated = _csc.Save(Settings, first, "rename", true);
			// An update rewrites every column except Created_By and Created_Date, so the creator
			// stays 7 while the modifier becomes 9.
			Assert.Equal(("Gamma", 7, first.Created_Date, 9, "rename"), (updated.Name, updated.Created_By, updated.Created_Date, updated.Modified_By, updated.Save_Comment));
			Assert.True(updated.Modified_Date > first.Modified_Date);
			Assert.Equal("Gamma", _csc.GetByPrimaryKey(1).Name);
			Assert.Null(_csc.GetByPrimaryKey(3, true));
			// GetAll sorts by key: Gamma holds key 1, and Beta holds key 2.
			Assert.Equal(new[] { "Gamma", "Beta" }, Names(_csc.GetAll()));
		}

		[Fact]
		public void Save_RefusesAnInvalidEntityAndWritesNothing()
		{
			CEProductResource1047 nameless = new CEProductResource1047 { Url = "https://nameless.example" };
			Assert.Equal(new[] { "Name is required." }, _csc.Validate(nameless).Messages);
			Assert.True(_csc.Validate(new CEProductResource1047 { Name = "Alpha" }).IsValid);
			// The exception is thrown before the insert, so the table stays empty.
			Assert.Contains("Name is required.", Assert.Throws<ValidationException>(() => _csc.Save(Settings, nameless, null)).Message);
			Assert.Empty(_csc.GetAll());
		}

		[Fact]
		public void Delete_RemovesOneEntityOrAList()
		{
			CEProductResource1047 first = Save("Alpha");
			Save("Beta");
			Save("Gamma");
			_csc.Delete(Settings, first);
			Assert.Equal(new[] { "Beta", "Gamma" }, Names(_csc.GetAll()));
			_csc.Delete(Settings, _csc.GetAll());
			Assert.Empty(_csc.GetAll());
		}

		[Fact]
		public void GetByForeignKey_ReturnsEveryRow_SortedBothWaysAndPaged()
		{
			Save("Beta");
			Save("Alpha");
			Save("Gamma");
			Assert.Equal(new[] { "Beta", "Alpha", "Gamma" }, Names(_csc.GetByForeignKey()));
			Assert.Equal(new[] { "Alpha", "Beta" }, Names(_csc.GetByForeignKey(enColProductResource1047.Name, true, 2, 1)));
			// Descending by Name gives Gamma, Beta, Alpha; page 2 of size 2 skips two rows and
			// keeps Alpha.
			Assert.Equal(new[] { "Alpha" }, Names(_csc.GetByForeignKey(enColProductResource1047.Name, false, 2, 2)));
		}

		[Fact]
		public void Searches_FindTheKeywordInTheTextColumns_CaseInsensitive()
		{
			Save("Beta");
			Save("Alpha");
			Save("Alphabet");
			// ALPHA and the column values are both lowered before the match, and page size 0 turns
			// paging off.
			Assert.Equal(new[] { "Alphabet", "Alpha" }, Names(_csc.GetSearchByForeignKey("ALPHA", 0, 1, enColProductResource1047.Name, false)));
			// In key order the matches are Alpha (2) and Alphabet (3); page 2 of size 1 skips one
			// row and keeps Alphabet.
			Assert.Equal(new[] { "Alphabet" }, Names(_csc.GetSearch("alpha", 1, 2)));
			// Every Url ends in .example, so the first two rows in key order come back.
			Assert.Equal(new[] { "Beta", "Alpha" }, Names(_csc.GetSearchTop(".EXAMPLE", 2)));
			Assert.Equal(3, _csc.GetSearch("", 0, 1).Count);
			Assert.Empty(_csc.GetSearch("zeta", 0, 1));
		}
	}
}
