using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Project1047.Business.Service.Generated
{
	/// <summary>The database of the services: SQLite, whose schema runs when a connection opens.</summary>
	public static class CSDatabase
	{
		/// <summary>The connection string of the database.</summary>
		public static string ConnectionString = "Data Source=Project1047.db";

		/// <summary>The schema, embedded in the assembly.</summary>
		static readonly string _schema = new StreamReader(typeof(CSDatabase).Assembly.GetManifestResourceStream("Project1047.sql")).ReadToEnd();

		/// <summary>Opens a connection and runs the given SQL, whose parameters @p0, @p1, … take the given values.</summary>
		/// <param name="run">What is done with the prepared command.</param>
		internal static T Run<T>(string sql, IEnumerable<object> values, Func<SqliteCommand, T> run)
		{
			// Each call opens its own connection, and disposing it closes the connection.
			using (SqliteConnection connection = new SqliteConnection(ConnectionString))
			{
				connection.Open();
				SqliteCommand command = connection.CreateCommand();
				// The schema runs before every statement, so it must succeed when run again on a
				// database that already has it.
				command.CommandText = _schema;
				command.ExecuteNonQuery();
				command.CommandText = sql;
				// The nth value becomes @p(n-1), the numbering CSFilter and Save use. A null is
				// bound as DBNull, that is SQL NULL.
				foreach (object value in values) { command.Parameters.AddWithValue("@p" + command.Parameters.Count, value ?? DBNull.Value); }
				// The command is valid only inside the using block, so run must read all its
				// results before it returns.
				return run(command);
			}
		}
	}

	/// <summary>Builds the WHERE clause of a query.</summary>
	public class CSFilter
	{
		/// <summary>The conditions, all of which a row must meet.</summary>
		readonly List<string> _terms = new List<string>();

		/// <summary>The values of the parameters @p0, @p1, … of the conditions.</summary>
		internal List<object> Values = new List<object>();

		/// <summary>Adds a condition in which {0} stands for the parameter that takes the value.</summary>
		public CSFilter Where(string term, object value)
		{
			// The number is the count of values before the add, which keeps names and values
			// aligned. For example, Equal then Contains gives @p0 and @p1.
			_terms.Add(string.Format(term, "@p" + Values.Count));
			Values.Add(value);
			return this;
		}

		/// <summary>Keeps the rows whose column equals the value; a negative value applies no filter.</summary>
		public CSFilter Equal(string column, long value)
		{
			// Zero is a real filter; only a negative value skips it.
			return value < 0 ? this : Where(column + " = {0}", value);
		}

		/// <summary>Keeps the rows whose column equals the value; a null or empty value applies no filter.</summary>
		public CSFilter Equal(string column, string value)
		{
			return string.IsNullOrEmpty(value) ? this : Where(column + " = {0}", value);
		}

		/// <summary>Keeps the rows in one of whose columns the text stands, case-insensitive; a null or empty text applies no filter.</summary>
		public CSFilter Contains(string text, params string[] columns)
		{
			// Every column's condition uses the one parameter. SQLite's lower folds only ASCII
			// letters.
			return string.IsNullOrEmpty(text) ? this : Where("(" + string.Join(" OR ", Array.ConvertAll(columns, column => "instr(lower(" + column + "), lower({0})) > 0")) + ")", text);
		}

		/// <summary>Returns the WHERE clause, or an empty string where there is no condition.</summary>
		public override string ToString()
		{
			return _terms.Count == 0 ? "" : " WHERE " + string.Join(" AND ", _terms);
		}
	}
}
