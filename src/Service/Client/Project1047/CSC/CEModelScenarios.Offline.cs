using Base.Service;
using Base.Service.DataProvider;
using Base.Business.Service;
using Base.Business.Entities;
using Base.Service.Client.ServiceClient;
using Dymaxium.Web.Utils;

namespace Project1047.Service.Client
{
	public partial class CSCProject1047
	{
		/// <summary>
		///  SyncOfflineModelScenarios
		/// </summary>
	    /// <param name="appSettings">appSettings of type CEAppSettings</param>
        /// <param name="updatedScenarios">updatedScenarios of type CEModelScenarios</param>
        /// <param name="deletedScenarios">deletedScenarios of type CEModelScenarios</param>
        /// <param name="deepSave">deepSave of type bool</param>
        /// <returns>CEModelScenarios</returns>
	    public CEModelScenarios SyncOfflineModelScenarios(CEAppSettings appSettings, CEModelScenarios updatedScenarios, CEModelScenarios deletedScenarios, bool deepSave)
		{
            // A null is always passed for the service argument between deletedScenarios and
            // deepSave, and this wrapper gives callers no way to set it.
            return _service.SyncOfflineModelScenarios(CUtils.GetUser().AuthUserID, appSettings, updatedScenarios, deletedScenarios, null, deepSave);
		}

	}
}
