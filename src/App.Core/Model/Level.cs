/*
 * Plain data model for a level: an id, a publication date, a name and the list of Question objects
 * it contains.
 */
using System;
using System.Collections.Generic;

namespace App.Core.Model {

    public class Level {

        public Level() {
        }

        public int Id {
            get;
            set;
        }

        public DateTime PubDate {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }

		public List<Question> Questions {
            get;
            set;
        }
    }
}
