/*
 * Contract for a string key-value store: check, read, remove and add entries.
 */
namespace Ixsavik.Storage
{
	public interface ISecureStorage
    {
        bool Exists(string key);

        string Get(string key);

        void Remove(string key);

        void Add(string key, string value);
    }
}
