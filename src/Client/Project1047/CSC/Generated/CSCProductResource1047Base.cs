using System;
using Project1047.Business.Service;
using Project1047.Business.Service.Generated;
using Project1047.Business.Entities;
using Dymaxium.Library.Entities;
using Dymaxium.Web.Utils;



namespace Project1047.Service.Client.Generated
{
	/// <summary>Provides access to service side operations of module ProductResource1047.</summary>
	/// <remarks>Do not make changes to this code since they will be overwritten when changing the table by the code generation process.</remarks>
	public partial class CSCProductResource1047Base
	{
		#region initialization
		/// <summary>
		/// The service object is initialized by a static constructor upon first usage.
		/// </summary>
		internal static CSProductResource1047 _service = new CSProductResource1047();
		/// <summary>
		/// Instance() fills this on its first call. The derived CSCProductResource1047 hides this
		/// field with its own, so the base and derived Instance() each keep a separate object. The
		/// static _service above is not hidden, so both share it.
		/// </summary>
		internal static CSCProductResource1047Base _instance = null;

		/// <summary>
		/// Returns the instance of this CSC object.
		/// </summary>
		public static CSCProductResource1047Base Instance() { if (_instance == null) { _instance = new CSCProductResource1047Base(); } return _instance; }

		/// <summary>
		/// Initializes the service object.
		/// </summary>
		public CSCProductResource1047Base() {  }

		#endregion




		#region Save

		/// <summary>
		/// Saves data into the database.
		/// </summary>
		/// <remarks>Automatic createing and modifying information is set by this method and overwrites the values which are currently set in that properties.</remarks>
		/// <param name="ProductResource1047">CEProductResource1047 object which contains data which should be saved into the database.</param>
		/// <param name="saveComment">Comment what is being saved.</param>
		public virtual CEProductResource1047 Save( CEAppSettings appSettings, CEProductResource1047 ProductResource1047, string saveComment )
		{
			// The caller's AuthUserID is read from CUtils on every call and is not kept on this
			// object, so each call runs as whoever is the current user at that moment. This
			// overload always saves shallowly, with deepSave false.
			return _service.Save(CUtils.GetUser().AuthUserID, appSettings, ProductResource1047, saveComment, false);
        }

		/// <summary>
		/// Saves data into the database.
		/// </summary>
		/// <remarks>Automatic createing and modifying information is set by this method and overwrites the values which are currently set in that properties.</remarks>
		/// <param name="ProductResource1047">CEProductResource1047 object which contains data which should be saved into the database.</param>
		/// <param name="saveComment">Comment what is being saved.</param>
		/// <param name="deepSave">true to call also save for all referenced objects otherwise false.</param>
		public virtual CEProductResource1047 Save( CEAppSettings appSettings, CEProductResource1047 ProductResource1047, string saveComment, bool deepSave )
		{
			// deepSave is passed through unchanged; true also saves the referenced objects.
			return _service.Save(CUtils.GetUser().AuthUserID, appSettings, ProductResource1047, saveComment, deepSave);
		}
		#endregion

		#region Delete

		/// <summary>
		/// Deletes an object from the database.
		/// </summary>
		/// <param name="ProductResource1047">ProductResource1047 object containing data for deleting correct entry in database.</param>
		public virtual void Delete( CEAppSettings appSettings, CEProductResource1047 ProductResource1047 )
		{
			// Overriding this method does not change the collection overload below, because that
			// overload calls the service directly.
			_service.Delete(CUtils.GetUser().AuthUserID, appSettings, ProductResource1047);
		}

		/// <summary>
		/// Deletes objects from the database.
		/// </summary>
		/// <param name="ProductResource1047s">enumeration of CEProductResource1047 objects to be deleted.</param>
		public void Delete( CEAppSettings appSettings, CEProductResource1047s ProductResource1047s )
		{
			// This overload is not virtual, so a subclass cannot override batch deletion. The
			// whole collection goes to the service in one call.
			_service.Delete(CUtils.GetUser().AuthUserID, appSettings, ProductResource1047s);
		}

		#endregion




		#region GetByPrimaryKey

		/// <summary>
		/// Returns data of a given primary key.
		/// </summary>
		/// <param name="ProductResource_ID">Id for searching.</param>
		/// <returns>Single CEProductResource1047 object.</returns>
        /// <remarks>If primary key is not found, the returned value is null.</remarks>
        public virtual CEProductResource1047 GetByPrimaryKey( int ProductResource_ID )
        {
            // This is always a shallow load, with Deep_Load false. A missing key returns null, so
            // check the result before use.
            return _service.GetByPrimaryKey(CUtils.GetUser().AuthUserID, ProductResource_ID, false);
        }

        /// <summary>
        /// Returns data of a given primary key.
        /// </summary>
        /// <param name="ProductResource_ID">Id for searching.</param>
        /// <param name="Deep_Load">true to call also getBy for all referenced objects otherwise false.</param>
        /// <returns>Single CEProductResource1047 object.</returns>
        /// <remarks>If primary key is not found, the returned value is null.</remarks>
        public virtual CEProductResource1047 GetByPrimaryKey( int ProductResource_ID, bool Deep_Load )
        {
            // Deep_Load is passed through unchanged.
            return _service.GetByPrimaryKey(CUtils.GetUser().AuthUserID, ProductResource_ID, Deep_Load);
        }
		#endregion




		#region GetByForeignKey

		/// <summary>
		/// Returns data for a foreign key.
		/// </summary>
		/// <returns>CEProductResource1047s object.</returns>
        public virtual CEProductResource1047s GetByForeignKey()
        {
            // No key value is passed here; only the caller's AuthUserID reaches the service.
            return _service.GetByForeignKey(CUtils.GetUser().AuthUserID);
        }

        /// <summary>
        /// Returns data for a foreign key.        
        /// </summary>  
        /// <param name="SortColumn">Column for sorting (CEProductResource1047.Col)</param>
        /// <param name="SortAscending">Ascending (true) or descending (false).</param>
        /// <param name="PageSize">Page size for paging.</param>
        /// <param name="PageNum">Page number.</param>
        /// <returns>CEProductResource1047s object.</returns>
        public virtual CEProductResource1047s GetByForeignKey( enColProductResource1047 SortColumn, bool SortAscending, int PageSize, int PageNum )
        {
            // In this overload the sort arguments come before the paging arguments.
            return _service.GetByForeignKey(CUtils.GetUser().AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Returns data by given keywords for a foreign key.        
        /// </summary>  
        /// <param name="Keyword">Keyword for search.</param>
        /// <param name="PageSize">Page size for paging.</param>
        /// <param name="PageNum">Page number.</param>
        /// <param name="SortColumn">Column for sorting (CEProductResource1047.Col)</param>
        /// <param name="SortAscending">Ascending (true) or descending (false).</param>
        /// <returns>CEProductResource1047s object.</returns>
        public virtual CEProductResource1047s GetSearchByForeignKey( string Keyword, int PageSize, int PageNum, enColProductResource1047 SortColumn, bool SortAscending )
        {
            // Here paging comes before sorting, the reverse of GetByForeignKey, so positional
            // argument lists cannot be copied between the two.
            return _service.GetSearchByForeignKey(CUtils.GetUser().AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
        }
		#endregion




		#region Get all, searching, cloning
		#region GetAll
		
		/// <summary>
		/// Returns complete list of all ProductResource1047.
		/// </summary>
		/// <remarks>If no data is found, CEProductResource1047s.Count will return 0 and the object is empty.<br />
		/// It is recommended not to use GetAll due to possible perfomance issues.</remarks>

		public virtual CEProductResource1047s GetAll()
        {
			// No paging or limit is applied, and the full result comes back in one object.
			return _service.GetAll(CUtils.GetUser().AuthUserID);
        }

		#endregion
		#region GetSearch


		/// <summary>
		/// Searches for ProductResource1047 with given keywords.        
		/// </summary>  
		/// <param name="Keyword">Keyword for search.</param>
		/// <param name="PageSize">Page size for paging.</param>
        /// <param name="PageNum">Page number.</param>
		public virtual CEProductResource1047s GetSearch( string Keyword, int PageSize, int PageNum )
        {
			// There is no sort column, so the result order is whatever the service returns.
			return _service.GetSearch(CUtils.GetUser().AuthUserID, Keyword, PageSize, PageNum);
        }

		#endregion
		#region GetSearchTop


		/// <summary>
		/// Searches for CEProductResource1047 with given keywords, only returns given amount of data specified with Top.
		/// </summary>
		/// <param name="Keyword">Keyword for search.</param>
		/// <param name="TopNum">Determines amount of data which should be returned.</param>
		public virtual CEProductResource1047s GetSearchTop( string Keyword, int TopNum )
        {
            // TopNum caps how many rows come back, and no page number is involved.
            return _service.GetSearchTop(CUtils.GetUser().AuthUserID, Keyword, TopNum);
        }

		#endregion
		#endregion




		#region Validate


		/// <summary>Validates a given object.</summary>
		/// <param name="ProductResource1047">CEProductResource1047 object which should be validated.</param>
        /// <returns>CValidationResult object which has information about validation.</returns>
        public CValidationResult Validate( CEProductResource1047 ProductResource1047 )
        {
            // Unlike Save and Delete, this is not virtual and takes no appSettings.
            return _service.Validate(CUtils.GetUser().AuthUserID, ProductResource1047);
        }

		#endregion




		#region Action Methods

		/// <summary>
		/// Performs a single action.
		/// </summary>
		/// <remarks>All service implementations must implement this method to react on a certain action request.<br />
		/// Please refer to the documentation for details about the list of actions implemented in this class.<br />
		/// You can use a derived class to specify more even actions and use the ServiceAction class to build them.</remarks>
		/// <param name="action">The service action providing the parameters to perform.</param>
		/// <returns>A CEProductResource1047 item object.</returns>
        public virtual CEProductResource1047 PerformActionSingle( CEAppSettings appSettings, IServiceAction action )
        {
            // appSettings and action are forwarded unchanged, with the caller's AuthUserID
            // prepended as in every other call here.
            return _service.PerformActionSingle(CUtils.GetUser().AuthUserID, appSettings, action);
        }

		/// <summary>
		/// Performs a single action.
		/// </summary>
		/// <remarks>All service implementations must implement this method to react on a certain action request.<br />
		/// Please refer to the documentation for details about the list of actions implemented in this class.<br />
		/// You can use a derived class to specify more even actions and use the ServiceAction class to build them.</remarks>
		/// <param name="action">The service action providing the parameters to perform.</param>
		/// <returns>A simple entity object.</returns>
		public virtual CEntityBase PerformActionSingleCustom( CEAppSettings appSettings, IServiceAction action )
		{
			// The result is typed as CEntityBase, not CEProductResource1047, so it is not bound to
			// this module's entity type.
			return _service.PerformActionSingleCustom(CUtils.GetUser().AuthUserID, appSettings, action);
		}

		/// <summary>
		/// Performs multiple custom actions in one call.
		/// </summary>
		/// <param name="action">The service action object providing all requirements for this call.</param>
		/// <returns>An enumeration of entity objects.</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom( CEAppSettings appSettings, IServiceAction action )
		{
			// The result is a CEntityArrayReturn, not CEProductResource1047s.
			return _service.PerformActionMultipleCustom(CUtils.GetUser().AuthUserID, appSettings, action);
		}

		/// <summary>
		/// Performs multiple actions in one call.
		/// </summary>
		/// <remarks>All service implementations must implement this method to react on a certain action request.<br />
		/// Please refer to the documentation for details about the list of actions implemented in this class.</remarks>
		/// <param name="action">The service action object providing all requirements for this call.</param>
		/// <returns>The affected CEProductResource1047s items.</returns>
		public virtual CEProductResource1047s PerformActionMultiple( CEAppSettings appSettings, IServiceAction action )
        {
            // This forwards the same way as PerformActionSingle but returns this module's
            // collection type.
            return _service.PerformActionMultiple(CUtils.GetUser().AuthUserID, appSettings, action);
        }

		#endregion


	}
}
