using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Dymaxium.Library.Entities;
using Dymaxium.Web.Utils;

namespace Project1047.Business.Service.Generated
{
	/// <summary>Base of the services: the operations on the table of one entity, named as the entity without its CE prefix.</summary>
	/// <typeparam name="TCol">The entity's columns, the first the key; the table has these and the creating and modifying columns.</typeparam>
	public class CSBase<TEntity, TEntities, TCol> where TEntity : CEntityBase, new() where TEntities : List<TEntity>, new() where TCol : struct, Enum
	{
		#region initialization
		/// <summary>The table.</summary>
		static readonly string _table = typeof(TEntity).Name.Substring(2);

		/// <summary>The entity's columns; the first is the key.</summary>
		static readonly string[] _columns = Enum.GetNames<TCol>();

		/// <summary>The creating and modifying columns.</summary>
		static readonly string[] _auditColumns = { "Created_By", "Created_Date", "Modified_By", "Modified_Date", "Save_Comment" };

		/// <summary>The entity's text columns, in which a keyword is searched.</summary>
		static readonly string[] _textColumns = _columns.Where(column => typeof(TEntity).GetProperty(column).PropertyType == typeof(string)).ToArray();
		#endregion

		#region Save
		/// <summary>Validates the entity, then inserts it where its key is not there yet (a key of 0 numbered by the database), else updates it.</summary>
		/// <remarks>The creating (on insert) and modifying information is set to the user, the time and the comment.</remarks>
		/// <returns>The entity as stored.</returns>
		/// <exception cref="ValidationException">The entity is invalid; the message holds the validation messages.</exception>
		public virtual TEntity Save(int authUserID, CEAppSettings appSettings, TEntity entity, string saveComment, bool deepSave)
		{
			// Validate is virtual, so the subclass's rules apply here.
			CValidationResult validation = Validate(authUserID, entity);
			// Nothing is written when a rule fails.
			if (!validation.IsValid) { throw new ValidationException(string.Join(Environment.NewLine, validation.Messages)); }
			// The values follow _columns, key first. Every TCol name must be a property of
			// TEntity.
			List<object> values = _columns.Select(column => typeof(TEntity).GetProperty(column).GetValue(entity)).ToList();
			// Convert.ToInt64 accepts int or short keys. NULL lets the database number the new
			// row.
			if (Convert.ToInt64(values[0]) == 0) { values[0] = null; }
			// Created_Date and Modified_Date share one timestamp.
			DateTime now = DateTime.Now;
			// This order must match _auditColumns.
			values.AddRange(new object[] { authUserID, now, authUserID, now, saveComment });
			// For ProductResource1047, eight parameters are bound, @p0 to @p7. On a key conflict,
			// every column but the key is overwritten, and the first two audit columns are skipped
			// so that Created_By and Created_Date stay. RETURNING * yields the single stored row.
			return Read<TEntities>("INSERT INTO " + _table + " (" + string.Join(", ", _columns.Concat(_auditColumns)) + ") VALUES (" + string.Join(", ", values.Select((value, i) => "@p" + i))
				+ ") ON CONFLICT DO UPDATE SET " + string.Join(", ", _columns.Skip(1).Concat(_auditColumns.Skip(2)).Select(column => column + " = excluded." + column)) + " RETURNING *", values)[0];
		}
		#endregion

		#region Delete
		/// <summary>Deletes the entity's row.</summary>
		public virtual void Delete(int authUserID, CEAppSettings appSettings, TEntity entity)
		{
			// A key that is absent deletes nothing and raises no error.
			CSDatabase.Run("DELETE FROM " + _table + " WHERE " + _columns[0] + " = @p0", new[] { typeof(TEntity).GetProperty(_columns[0]).GetValue(entity) }, command => command.ExecuteNonQuery());
		}

		/// <summary>Deletes the rows of the entities.</summary>
		public virtual void Delete(int authUserID, CEAppSettings appSettings, TEntities entities)
		{
			// Each entity is deleted on its own connection; an empty list does nothing.
			foreach (TEntity entity in entities) { Delete(authUserID, appSettings, entity); }
		}
		#endregion

		#region GetByPrimaryKey, GetAll, searching
		/// <summary>Returns the entity of the key, or null where the key is not there.</summary>
		public virtual TEntity GetByPrimaryKey(int authUserID, int id, bool Deep_Load)
		{
			// With a page size of 0 there is no LIMIT. FirstOrDefault gives null when no row
			// matches.
			return Query<TEntities>(new CSFilter().Where(_columns[0] + " = {0}", id), null, true, 0, 1).FirstOrDefault();
		}

		/// <summary>Returns every entity, in key order.</summary>
		public virtual TEntities GetAll(int authUserID)
		{
			// A null sort column means key order, ascending.
			return Query<TEntities>(new CSFilter(), null, true, 0, 1);
		}

		/// <summary>Returns the entities whose text columns contain the keyword, in key order and paged.</summary>
		public virtual TEntities GetSearch(int authUserID, string Keyword, int PageSize, int PageNum)
		{
			return Query<TEntities>(Search(Keyword), null, true, PageSize, PageNum);
		}

		/// <summary>Returns the first TopNum entities whose text columns contain the keyword.</summary>
		public virtual TEntities GetSearchTop(int authUserID, string Keyword, int TopNum)
		{
			// TopNum is the size of page 1, so a TopNum of 0 or less returns every match.
			return Query<TEntities>(Search(Keyword), null, true, TopNum, 1);
		}

		/// <summary>Returns the filter that keeps the rows whose text columns contain the keyword; a null or empty keyword keeps every row.</summary>
		protected CSFilter Search(string Keyword)
		{
			// _textColumns holds only the string properties, for example Name and Url of
			// ProductResource1047.
			return new CSFilter().Contains(Keyword, _textColumns);
		}

		/// <summary>Returns the rows that pass the filter, sorted by the column (the key where null) and paged.</summary>
		/// <param name="PageSize">Page size; 0 or less means no paging.</param>
		/// <param name="PageNum">Page number, from 1.</param>
		internal TList Query<TList>(CSFilter filter, Enum SortColumn, bool SortAscending, int PageSize, int PageNum) where TList : List<TEntity>, new()
		{
			// The enum name is used as the column name, so it must be one of the table's columns.
			// For example, PageSize 10 and PageNum 2 give LIMIT 10 OFFSET 10.
			return Read<TList>("SELECT * FROM " + _table + filter + " ORDER BY " + (SortColumn?.ToString() ?? _columns[0]) + (SortAscending ? "" : " DESC")
				+ (PageSize > 0 ? " LIMIT " + PageSize + " OFFSET " + (PageNum - 1) * PageSize : ""), filter.Values);
		}

		/// <summary>Runs the SQL and returns its rows as entities.</summary>
		static TList Read<TList>(string sql, IEnumerable<object> values) where TList : List<TEntity>, new()
		{
			return CSDatabase.Run(sql, values, command =>
			{
				TList entities = new TList();
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						TEntity entity = new TEntity();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							// Every column of SELECT * must be a property of TEntity, including
							// the audit columns from CEntityBase.
							PropertyInfo property = typeof(TEntity).GetProperty(reader.GetName(i));
							// SQLite returns integers as long and dates as text, so the value is
							// converted to the property's type. A long beyond int's range throws,
							// and NULL leaves the default.
							if (!reader.IsDBNull(i)) { property.SetValue(entity, Convert.ChangeType(reader.GetValue(i), property.PropertyType, CultureInfo.InvariantCulture)); }
						}
						entities.Add(entity);
					}
				}
				return entities;
			});
		}
		#endregion

		#region Validate
		/// <summary>Validates the entity; this base knows no rule.</summary>
		public virtual CValidationResult Validate(int authUserID, TEntity entity)
		{
			// With no rule, every entity passes.
			return new CValidationResult();
		}
		#endregion

		#region Action Methods
		/// <summary>Performs the action: the public operation of its name that returns the given type and whose parameters fit the action's.</summary>
		/// <remarks>The action carries the operation's arguments after authUserID, and after appSettings where the operation takes it; the call supplies those two.</remarks>
		/// <exception cref="NotSupportedException">No operation fits the action.</exception>
		object Perform(int authUserID, CEAppSettings appSettings, IServiceAction action, Type returnType)
		{
			// GetMethods returns the methods in no fixed order, so when several overloads fit,
			// which one runs is not fixed.
			foreach (MethodInfo method in GetType().GetMethods())
			{
				ParameterInfo[] parameters = method.GetParameters();
				// For example, GetSearch with ("alpha", 10, 1) is called as (authUserID, "alpha",
				// 10, 1).
				object[] arguments = (parameters.Length > 1 && parameters[1].ParameterType == typeof(CEAppSettings) ? new object[] { authUserID, appSettings } : new object[] { authUserID }).Concat(action.Parameters).ToArray();
				// A null argument fits only a reference-type parameter. A boxed int does not fit a
				// long parameter, because IsInstanceOfType does no widening.
				if (method.Name == action.Name && returnType.IsAssignableFrom(method.ReturnType) && parameters.Length == arguments.Length
					&& parameters.Select((parameter, i) => arguments[i] == null ? !parameter.ParameterType.IsValueType : parameter.ParameterType.IsInstanceOfType(arguments[i])).All(fits => fits))
				{
					// DoNotWrapExceptions lets the operation's own exception reach the caller
					// instead of a TargetInvocationException.
					return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
				}
			}
			throw new NotSupportedException("The service action " + action.Name + " is not supported.");
		}

		/// <summary>Performs an action that returns one entity.</summary>
		public virtual TEntity PerformActionSingle(int authUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (TEntity)Perform(authUserID, appSettings, action, typeof(TEntity));
		}

		/// <summary>Performs an action that returns one entity of any kind.</summary>
		public virtual CEntityBase PerformActionSingleCustom(int authUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (CEntityBase)Perform(authUserID, appSettings, action, typeof(CEntityBase));
		}

		/// <summary>Performs an action that returns a list of entities.</summary>
		public virtual TEntities PerformActionMultiple(int authUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return (TEntities)Perform(authUserID, appSettings, action, typeof(TEntities));
		}

		/// <summary>Performs an action that returns a list of entities of any kind.</summary>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int authUserID, CEAppSettings appSettings, IServiceAction action)
		{
			CEntityArrayReturn entities = new CEntityArrayReturn();
			// A List<TEntity> passes as IEnumerable<CEntityBase> through covariance.
			entities.AddRange((IEnumerable<CEntityBase>)Perform(authUserID, appSettings, action, typeof(IEnumerable<CEntityBase>)));
			return entities;
		}
		#endregion
	}
}
