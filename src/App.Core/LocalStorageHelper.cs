/*
 * Keeps two challenge values in a preference store that each static method fetches from the
 * SimpleIoc container on every call: the time of the last challenge update and a flag saying
 * whether new challenges exist. Each value sits under one of the key constants below.
 */
using System;
using Ixsavik.Storage;
using GalaSoft.MvvmLight.Ioc;
using App.Core.Model;
using Java.Lang;

namespace App.Core
{
    public class LocalStorageHelper
    {
        
        const string LAST_CHALLENGE_UPDATE_DATETIME_KEY = "LastChallengeUpdateDateTime";
        const string NEW_CHALLENGES_FLAG_KEY = "NewChallengesFlag";

        public LocalStorageHelper ()
        {
        }

        public static DateTime GetChallengesUpdateDateTime()
        {
            var storage = SimpleIoc.Default.GetInstance<IPreferenceStorage>();
            // Starts as the default DateTime (year 1), which is returned when no update time has
            // been stored yet.
            var updateDateTime = new DateTime();

            if (storage.Exists(LAST_CHALLENGE_UPDATE_DATETIME_KEY))
            {
                updateDateTime = storage.GetDateTime(LAST_CHALLENGE_UPDATE_DATETIME_KEY);
            }

            return updateDateTime;
        }

        public static void AddChallengeUpdateDateTime(DateTime value)
        {
            var storage = SimpleIoc.Default.GetInstance<IPreferenceStorage>();

            // A value whose year matches the default DateTime's year (year 1) is dropped, so an
            // unset time never overwrites a stored one.
            if (value.Year != new DateTime().Year)
            {
                storage.AddDateTime(LAST_CHALLENGE_UPDATE_DATETIME_KEY, value);
            }
        }

        public static void AddHasNewChallengesFlag(bool hasNewChallenges)
        {
            var storage = SimpleIoc.Default.GetInstance<IPreferenceStorage>();

            storage.AddBool(NEW_CHALLENGES_FLAG_KEY, hasNewChallenges);
        }

        public static bool GetHasNewChallengesFlag()
        {
            var storage = SimpleIoc.Default.GetInstance<IPreferenceStorage>();

            return storage.GetBool(NEW_CHALLENGES_FLAG_KEY);
        }
        

    }
}
