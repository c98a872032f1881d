using Project1047.Business.Service;
using Project1047.Business.Entities;
using Dymaxium.Web.Utils;



namespace Project1047.Service.Client
{
	/// <summary>Provides access to service side operations of module Project1047.</summary>
	/// <remarks> Create and modify this file on your own within CSC module directory to overwrite
	/// rules for the code generation process.</remarks>
	public partial class CSCProject1047
	{

		/// <summary>
		/// The service object is initialized by a static constructor upon first usage.
		/// </summary>
		internal static CSProject1047 _service = new CSProject1047();
		/// <summary>
		/// Instance() fills this on its first call. The static _service above is the single service
		/// object that every CSCProject1047 method uses, across all its partial files.
		/// </summary>
		internal static CSCProject1047 _instance = null;

		/// <summary>
		/// Returns the instance of this CSC object.
		/// </summary>
		public static CSCProject1047 Instance() { if (_instance == null) { _instance = new CSCProject1047(); } return _instance; }	

		/// <summary>
		/// Initializes the service object.
		/// </summary>
		public CSCProject1047() {}

	}

}
