using Base.Business.Entities;
using System;
using Dymaxium.Web.Utils;

namespace Project1047.Service.Client
{
    public partial class  CSCProject1047
    {

        /// <summary>
		///  ModelScenarioGetByForeignKey1047
		/// </summary>
		/// <param name="share_Type_ID">share_Type_ID of type System.Int16</param>
		/// <param name="userID">userID of type System.Int32</param>
		/// <param name="isDefault">isDefault of type System.Int32</param>
		/// <param name="modelID">modelID of type System.String</param>
		/// <param name="name">name of type System.String</param>
		/// <param name="sortColumn">Sort Column of type ModelScenario enum</param>
		/// <param name="sortAscending">Sort Ascending of type System.Boolean</param>
		/// <param name="pageSize">Page Size of type System.Int32</param>
		/// <param name="pageNum">Page Number of type System.Int32</param>
		/// <returns>CEModelScenarios</returns>
		public CEModelScenarios ModelScenarioGetByForeignKey1047(short share_Type_ID, int userID, int isDefault, string modelID, string name, Base.Business.Entities.enColModelScenario sortColumn, Boolean sortAscending, int pageSize, int pageNum)
        {
            // Unlike the other wrappers, this takes the caller id from CUtils.GetUserID(), not
            // GetUser().AuthUserID. The userID argument is a separate filter value passed after
            // share_Type_ID and is not the caller.
            return _service.ModelScenarioGetByForeignKey1047(CUtils.GetUserID(), share_Type_ID, userID, isDefault, modelID, name, sortColumn, sortAscending, pageSize, pageNum);
        }
    }
}
