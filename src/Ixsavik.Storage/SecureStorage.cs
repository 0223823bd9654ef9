/*
 * Stores strings in Android's private "Settings" shared preferences, opened once with a Context
 * resolved from the MvvmLight container; reads query the preferences directly and each write
 * commits its own editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using GalaSoft.MvvmLight.Ioc;

namespace Ixsavik.Storage
{
    public class SecureStorage : ISecureStorage
    {
        private ISharedPreferences _preferences;

        public SecureStorage()
        {
            var context = SimpleIoc.Default.GetInstance<Context>();
            _preferences = context.GetSharedPreferences("Settings", FileCreationMode.Private);
        }

        public bool Exists(string key)
        {
            return _preferences.Contains(key);
        }

        public string Get(string key)
        {
            // A missing key returns an empty string; use Exists to tell it apart from a stored
            // empty value.
            return _preferences.GetString(key, string.Empty);
        }

        public void Remove(string key)
        {
            var editor = _preferences.Edit();
            if (editor != null)
            {
                  editor.Remove(key);
                  editor.Commit();
            }
        }

        public void Add(string key, string value)
        {
            // Removal commits on its own, so the key is briefly absent before the new value
            // commits.
            if (Exists(key))
                Remove(key);
                
            var editor = _preferences.Edit();
            if (editor != null)
            {
                editor.PutString(key, value);
                editor.Commit();
            } 
        }
    }
}
