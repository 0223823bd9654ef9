/*
 * Describes a range question's Start and End, plus a correct answer with its own Start, End and
 * Value; nothing here checks that the correct values fall between the question's bounds.
 */
namespace App.Core.Model {
    public class QuestionRangeAnswer {

        public QuestionRangeAnswer() {
        }

        public float Start {
            get;
            set;
        }

        public float End {
            get;
            set;
        }

        public QuestionRangeAnsweCorrect Correct {
            get;
            set;
        }
    }

    public class QuestionRangeAnsweCorrect {

        public QuestionRangeAnsweCorrect() {
        }

        public float Start {
            get;
            set;
        }

        public float End {
            get;
            set;
        }

        public float Value {
            get;
            set;
        }
    }
}
