/*
 * Stores typed values in the app's private Android shared-preferences file "Settings", opened once
 * from the Context registered in SimpleIoc. Each Add method first deletes any existing entry, then
 * writes the new value with its own editor and a synchronous Commit. Reads return a type default
 * when the key is missing, except dates, which are kept as invariant-culture strings and parsed
 * back exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Ixsavik.Storage;
using GalaSoft.MvvmLight.Ioc;
using System.Globalization;

namespace Ixsavik.Storage
{
    public class PreferenceStorage : IPreferenceStorage
    {
        ISharedPreferences _preferences;

        /// <summary>
        /// Requires a Context to be registered in SimpleIoc.Default before construction, since the
        /// preferences file is opened from it here.
        /// </summary>
        public PreferenceStorage()
        {
            var ctx = SimpleIoc.Default.GetInstance<Context>();
            _preferences = ctx.GetSharedPreferences("Settings", FileCreationMode.Private);
        }

        public bool Exists(string key) 
        {
            return _preferences.Contains(key);
        }

        public void AddString(string key, string value) 
        {
            // The removal is committed on its own, so replacing a value takes two separate writes.
            if (Exists(key))
            {
                Remove(key);
            }
            
            // Commit writes before returning, and disposing releases the editor once it is done.
            using (var editor = _preferences.Edit())
            {
                editor.PutString(key, value);
                editor.Commit();
            }
        }
        
        public string GetString(string key) 
        {
            // A missing key reads as an empty string, the same as a stored empty value, so use
            // Exists to tell them apart.
            return _preferences.GetString(key, string.Empty);
        }

        public void AddInt(string key, int value) 
        {
            if (Exists(key))
            {
                Remove(key);
            }
            
            using (var editor = _preferences.Edit())
            {
                editor.PutInt(key, value);
                editor.Commit();
            }
        }
        
        public int GetInt(string key) 
        {
            return _preferences.GetInt(key, 0);
        }

        public void AddDateTime(string key, DateTime value) 
        {
            if (Exists(key))
            {
                Remove(key);
            }
            
            using (var editor = _preferences.Edit())
            {
                // Invariant culture keeps digits and separators the same on every device locale,
                // matching the first pattern GetDateTime accepts.
                var dateString = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd_HH-mm-ss.fff}", value);
                editor.PutString(key, dateString);
                editor.Commit();
            }
        }
        
        public DateTime GetDateTime(string key) 
        {
            // A missing key gives an empty string, which ParseExact rejects with a FormatException
            // instead of returning a default.
            var dateString = _preferences.GetString(key, string.Empty);

            // Times stored before milliseconds were written end in the letters "SSS" and still read.
            return DateTime.ParseExact(dateString, new[] { "yyyy-MM-dd_HH-mm-ss.fff", "yyyy-MM-dd_HH-mm-ss.SSS" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        public void AddBool(string key, bool value) 
        {
            if (Exists(key))
            {
                Remove(key);
            }

            using (var editor = _preferences.Edit())
            {
                editor.PutBoolean(key, value);
                editor.Commit();
            }
        }
        
        public bool GetBool(string key) 
        {
            return _preferences.GetBoolean(key, false);
        }

        /// <summary>
        /// Commits even when the key is absent; the Add methods call this only after Exists
        /// confirms the key.
        /// </summary>
        public void Remove(string key)
        {
            using (var editor = _preferences.Edit())
            {
                editor.Remove(key);
                editor.Commit();
            }
        }
    }
}
