/*
 * Hands out two lazily created connections to one SQLite database, a synchronous one and an
 * asynchronous one, through one shared manager instance. The first read of either static property
 * builds its connection from configuration, and later reads return that same object. The two
 * connections are created separately.
 */
using SQLiteNet = SQLite.SQLiteConnection;
using SQLiteNetAsync = SQLite.SQLiteAsyncConnection;

namespace Ixsavik.Storage
{
	public class SQLiteManager
	{
		private static SQLiteManager _instance = null;

		private SQLiteNetAsync _connectionAsync;

		private SQLiteNet _connectionSync;

		public SQLiteManager ()
		{

		}

		public static SQLiteManager Instance {
			get {
				if (_instance == null) {
					_instance = new SQLiteManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Built on first access, then reused for the life of the shared instance.
		/// </summary>
		public static SQLiteNet SyncConnection
		{
			get {
				if (Instance._connectionSync == null) {
					Instance.CreateSyncConnection();
				}
				return Instance._connectionSync;
			}
		}

		public static SQLiteNetAsync AsyncConnection
		{
			get {
				if (Instance._connectionAsync == null) {
					Instance.CreateAsyncConnection();
				}
				return Instance._connectionAsync;
			}
		}

		protected void CreateSyncConnection ()
		{
			IConfigSQLiteManager config = (IConfigSQLiteManager)Config.Instance<IConfigSQLiteManager> ();
			// The second argument picks SQLite-net's storage of DateTime values as ticks rather
			// than text.
			_connectionSync = new SQLiteNet (config.DatabasePath, config.StoreDateTimeAsTicks);
		}

		protected void CreateAsyncConnection ()
		{
			IConfigSQLiteManager config = (IConfigSQLiteManager)Config.Instance<IConfigSQLiteManager> ();
			_connectionAsync = new SQLiteNetAsync (config.DatabasePath, config.StoreDateTimeAsTicks);
		}
	}
}
