/*
 * Settings that SQLiteManager reads to open its database connections.
 */
namespace Ixsavik.Storage
{
	public interface IConfigSQLiteManager
	{
		string DatabasePath {get;}
		bool StoreDateTimeAsTicks {get;}
	}
}
