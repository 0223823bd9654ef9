/*
 * Keeps one shared configuration set by a subclass through Register, and returns it only if it
 * implements the requested type.
 */
using System;
namespace Ixsavik {
    public class Config {
        private static Config _instance;

        public static Config Instance<T>() {
            if (_instance == null) {
                throw new Exception("Configuration has not been registered");
            }
            if (!(_instance is T)) {
                throw new Exception(string.Format("Configuration for '{0}' is not present", typeof(T)));
            }
            // The return is typed as Config, so callers must cast to T.
            return _instance;
        }

        protected static void Register(Config config) {
            _instance = config;
        }
    }
}
