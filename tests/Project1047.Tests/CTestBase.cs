using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Project1047.Business.Service.Generated;
using Dymaxium.Web.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Project1047.Tests
{
	/// <summary>Signs user 7 in and points the services at a fresh SQLite file, deleted after the test.</summary>
	public abstract class CTestBase : IDisposable
	{
		protected static readonly CEAppSettings Settings = new CEAppSettings();
		readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

		protected CTestBase()
		{
			// CUtils.User and the connection string are static, which is why the assembly turns
			// off parallel tests.
			CUtils.User = new CUser { AuthUserID = 7 };
			CSDatabase.ConnectionString = "Data Source=" + _file;
		}

		public void Dispose()
		{
			// Pooled connections hold the file open, so they must be cleared before the delete.
			SqliteConnection.ClearAllPools();
			File.Delete(_file);
		}
	}
}
