/*
 * Contract exposing one read-only service name string.
 */
namespace Ixsavik.Storage
{
	public interface IConfigSecureStorage
    {
        string ServiceName { get; }
    }
}
