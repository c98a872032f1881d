using Project1047.Service.Client;
using Project1047.Business.Entities;
using Dymaxium.Web.Utils;

namespace Project1047.Service.Client
{
    public partial class CSCProject1047
    {
        /// <summary>
        /// Returns the users matching the given filter, sorted and paged.
        /// </summary>
        public virtual CUserItem1047s UserGetByForeignKeyFilterV2(int IsDeleted, string Username
            , string Email, int IsRequestAccessEmail, string Search, int IsFilterRoleAccess, Project1047.Business.Entities.enColCUserItem1047 SortColumn
            , bool SortAscending, int PageSize, int PageNum)
        {
            // IsDeleted, IsRequestAccessEmail and IsFilterRoleAccess are ints passed through
            // unchanged, not booleans.
            return _service.UserGetByForeignKeyFilterv2(CUtils.GetUser().AuthUserID, IsDeleted, Username,
                Email, IsRequestAccessEmail, Search, IsFilterRoleAccess, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Returns the user modification key from the service.
        /// </summary>
        public virtual string GetUserModificationKey()
        {
            // Nothing is cached here; each call asks the service again for the current caller.
            return _service.GetUserModificationKey(CUtils.GetUser().AuthUserID);
        }
    }
}
