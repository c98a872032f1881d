using System;
using Project1047.Service.Client.Generated;

namespace Project1047.Service.Client
{

	/// <summary>Provides access to service side operations of module ProductResource1047.</summary>
	[Serializable]
	public class CSCProductResource1047 : CSCProductResource1047Base
	{
		/// <summary>
		/// This hides the base class field, so this Instance() and
		/// CSCProductResource1047Base.Instance() cache two different objects.
		/// </summary>
		internal static new CSCProductResource1047 _instance;

		/// <summary>
		/// Returns the instance of this CSC object.
		/// </summary>
		public static new CSCProductResource1047 Instance() { if (_instance == null) { _instance = new CSCProductResource1047(); } return _instance; }

		/// <summary>
		/// Initializes the service object.
		/// </summary>
		public CSCProductResource1047() { }
	}
}
