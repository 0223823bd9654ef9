/*
 * Contract for a key-value store of strings, ints, dates and bools, addressed by name, with
 * existence checks and removal.
 */
using System;

namespace Ixsavik.Storage
{
    public interface IPreferenceStorage
    {
        bool Exists(string key);
        string GetString(string key);
        int GetInt(string key);
        void Remove(string key);

        void AddString(string key, string value);
        void AddInt(string key, int value);
        void AddDateTime(string key, DateTime value);
        DateTime GetDateTime(string key);
        void AddBool(string key, bool value);
        bool GetBool(string key);
    }

}
