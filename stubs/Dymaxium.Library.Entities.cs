// Stand-in for the maker's framework Dymaxium.Library.Entities, which can't be had: only what Project1047 calls.
using System;
using System.Collections.Generic;

namespace Dymaxium.Library.Entities
{
	/// <summary>Base of every entity: the creating and modifying information.</summary>
	[Serializable]
	public abstract class CEntityBase
	{
		/// <summary>The user who created the row.</summary>
		public int Created_By { get; set; }
		/// <summary>When the row was created.</summary>
		public DateTime Created_Date { get; set; }
		/// <summary>The user who modified the row last.</summary>
		public int Modified_By { get; set; }
		/// <summary>When the row was modified last.</summary>
		public DateTime Modified_Date { get; set; }
		/// <summary>The comment of the last save.</summary>
		public string Save_Comment { get; set; }
	}

	/// <summary>A list of entities of any kind.</summary>
	[Serializable]
	public class CEntityArrayReturn : List<CEntityBase> { }

	/// <summary>The result of a validation: one message per failed rule.</summary>
	[Serializable]
	public class CValidationResult
	{
		/// <summary>The messages of the failed rules.</summary>
		public List<string> Messages { get; } = new List<string>();
		/// <summary>True when no rule failed.</summary>
		public bool IsValid { get { return Messages.Count == 0; } }
	}

	/// <summary>An action that a service performs: the name of the operation and its parameters.</summary>
	public interface IServiceAction
	{
		/// <summary>The name of the operation.</summary>
		string Name { get; }
		/// <summary>The operation's parameters.</summary>
		object[] Parameters { get; }
	}

	/// <summary>Builds a service action from a name and parameters.</summary>
	[Serializable]
	public class ServiceAction : IServiceAction
	{
		/// <summary>Builds the action.</summary>
		public ServiceAction(string name, params object[] parameters) { Name = name; Parameters = parameters; }
		/// <summary>The name of the operation.</summary>
		public string Name { get; }
		/// <summary>The operation's parameters.</summary>
		public object[] Parameters { get; }
	}
}
