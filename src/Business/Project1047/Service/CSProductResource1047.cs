using System;
using Project1047.Business.Entities;
using Project1047.Business.Service.Generated;
using Dymaxium.Library.Entities;

namespace Project1047.Business.Service
{
	/// <summary>Service side operations of module ProductResource1047.</summary>
	public class CSProductResource1047 : CSBase<CEProductResource1047, CEProductResource1047s, enColProductResource1047>
	{
		#region GetByForeignKey
		/// <summary>Returns every ProductResource1047, in key order: the table has no foreign key.</summary>
		public CEProductResource1047s GetByForeignKey(int authUserID)
		{
			return GetAll(authUserID);
		}

		/// <summary>Returns every ProductResource1047, sorted and paged: the table has no foreign key.</summary>
		public CEProductResource1047s GetByForeignKey(int authUserID, enColProductResource1047 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			// An empty filter keeps every row, so only the sort and the page apply.
			return Query<CEProductResource1047s>(new CSFilter(), SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>Returns the ProductResource1047 that contain the keyword, sorted and paged.</summary>
		public CEProductResource1047s GetSearchByForeignKey(int authUserID, string Keyword, int PageSize, int PageNum, enColProductResource1047 SortColumn, bool SortAscending)
		{
			// A null or empty keyword keeps every row; otherwise the keyword is matched in Name or
			// Url.
			return Query<CEProductResource1047s>(Search(Keyword), SortColumn, SortAscending, PageSize, PageNum);
		}
		#endregion

		#region Validate
		/// <summary>Validates a ProductResource1047: it needs a Name.</summary>
		public override CValidationResult Validate(int authUserID, CEProductResource1047 ProductResource1047)
		{
			CValidationResult result = new CValidationResult();
			// A name of only spaces fails as well; Url is not checked. Save runs this before it
			// writes.
			if (string.IsNullOrWhiteSpace(ProductResource1047.Name)) { result.Messages.Add("Name is required."); }
			return result;
		}
		#endregion
	}
}
