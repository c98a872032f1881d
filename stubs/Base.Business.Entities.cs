// Stand-in for the base platform's entities and services (Base.*), which can't be had: only what Project1047 calls.
using System;
using System.Collections.Generic;
using Dymaxium.Library.Entities;

namespace Base.Service { }
namespace Base.Service.DataProvider { }
namespace Base.Business.Service { }
namespace Base.Service.Client.ServiceClient { }

namespace Base.Business.Entities
{
	/// <summary>A model scenario: a user's saved content of a model.</summary>
	[Serializable]
	public class CEModelScenario : CEntityBase
	{
		/// <summary>The key; 0 until the database numbers the new row.</summary>
		public int ModelScenario_ID { get; set; }
		/// <summary>How the scenario is shared.</summary>
		public short Share_Type_ID { get; set; }
		/// <summary>The user who owns the scenario.</summary>
		public int User_ID { get; set; }
		/// <summary>1 for the user's default scenario, else 0.</summary>
		public int IsDefault { get; set; }
		/// <summary>The model.</summary>
		public string Model_ID { get; set; }
		/// <summary>The name.</summary>
		public string Name { get; set; }
		/// <summary>The scenario's content.</summary>
		public string Data { get; set; }
	}

	/// <summary>A list of CEModelScenario.</summary>
	[Serializable]
	public class CEModelScenarios : List<CEModelScenario> { }

	/// <summary>The columns of CEModelScenario; the first is the key.</summary>
	public enum enColModelScenario { ModelScenario_ID, Share_Type_ID, User_ID, IsDefault, Model_ID, Name, Data }
}
