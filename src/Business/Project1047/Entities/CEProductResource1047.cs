using System;
using System.Collections.Generic;
using Dymaxium.Library.Entities;

namespace Project1047.Business.Entities
{
	/// <summary>A product resource: a named address.</summary>
	[Serializable]
	public class CEProductResource1047 : CEntityBase
	{
		/// <summary>The key; 0 until the database numbers the new row.</summary>
		public int ProductResource_ID { get; set; }
		/// <summary>The name.</summary>
		public string Name { get; set; }
		/// <summary>The address.</summary>
		public string Url { get; set; }
	}

	/// <summary>A list of CEProductResource1047.</summary>
	[Serializable]
	public class CEProductResource1047s : List<CEProductResource1047> { }

	/// <summary>The columns of CEProductResource1047; the first is the key.</summary>
	public enum enColProductResource1047 { ProductResource_ID, Name, Url }
}
