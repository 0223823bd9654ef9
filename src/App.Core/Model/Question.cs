/*
 * Models a quiz question whose Options list is built or adjusted after loading. Augment turns
 * boolean questions into two true/false options and gives opinion questions an extra no-answer
 * option, with every option marked correct. AugmentOpponent then marks the option an opponent
 * chose, and ShuffleOptions reorders the list in place. QuestionType strings drive every branch,
 * and QuestionTypeHelper maps them to an enum. AugmentOpponent's boolean branch needs the options
 * Augment creates, so Augment must run first.
 */
using System;
using System.Collections.Generic;

namespace App.Core.Model {
    public class Question {

        /// <summary>
        /// Set on the first Augment call so later calls leave Options unchanged, which keeps
        /// opinion questions from gaining a second no-answer option.
        /// </summary>
        bool _augmented = false;

        public Question() {
        }

        public int Id {
            get;
            set;
        }

        public string Name {
            get;
            set;
        }

        public string QuestionType {
            get;
            set;
        }

        public string Image {
            get;
            set;
        }

        public List<Option> Options {
            get;
            set;
        }

        public QuestionRangeAnswer Range {
            get;
            set;
        }

        public QuestionBooleanAnswer Boolean {
            get;
            set;
        }

        public void Augment()
        {
            if (!_augmented)
            {
                _augmented = true;

                // Boolean questions replace any existing options with two generated ones, ids -1
                // and -2, exactly one of them correct; for example, Boolean.Correct false makes
                // the false option correct.
                if (this.QuestionType == "boolean")
                {
                    Options = new List<Option>();
                    Options.Add(new Option() { 
                        Id = -1, 
                        Name = ElectionStrings.Localize("QuizTrue"), 
                        IsCorrect = this.Boolean.Correct,
                    });
                    Options.Add(new Option() { 
                        Id = -2, 
                        Name = ElectionStrings.Localize("QuizFalse"), 
                        IsCorrect = !this.Boolean.Correct, 
                    });
                }

                if (this.QuestionType == "opinion")
                {
                    if (this.Options == null)
                    {
                        this.Options = new List<Option>();
                    }
                        
                    this.Options.Add(new Option()
                    {
                        Id = -1,
                        Name = ElectionStrings.Localize("QuizOpinionNoAnswer"),
                        IsCorrect = true,
                    });

                    // It's an opinion; ALL answers are correct.
                    foreach (Option item in this.Options) {
                        item.IsCorrect = true;
                    }


                }
            }
        }

		public void AugmentOpponent(FightAnswer answer)
		{
			if (this.QuestionType == "boolean") {
				foreach (Option option in this.Options) {
					// Marks the option whose correctness equals the opponent's result: with
					// Boolean.Correct true and answer.correct false, the false option (IsCorrect
					// false) is marked.
					if (option.IsCorrect == answer.correct)
					{
						option.IsOpponentChoice = true;
					}
				}
			}

			if (this.QuestionType == "multiple") {
				foreach (Option option in this.Options) {
					// An opponent answer marks an option only when it has a value, and it is
					// matched against option ids.
					if (answer.answer_multiple.HasValue)
					{
						if (option.Id == answer.answer_multiple.Value)
						{
							option.IsOpponentChoice = true;
						}
					}
				}
			}

		}

        public string DisplayName
        {
            get
            {
                return
                    Name == null ?
                    string.Empty :
                    Name;
            }
        }

        public QuestionTypeEnum QuestionTypeHelper
        {
            get
            {
                if (this.QuestionType == "boolean")
                {
                    return QuestionTypeEnum.BOOLEAN;
                }

                if (this.QuestionType == "multiple")
                {
                    return QuestionTypeEnum.MULTIPLE;
                }

                if (this.QuestionType == "range")
                {
                    return QuestionTypeEnum.RANGE;
                }

                if (this.QuestionType == "opinion")
                {
                    return QuestionTypeEnum.OPINION;
                }
                // Null or unrecognised type strings fall back to MULTIPLE.
                return QuestionTypeEnum.MULTIPLE;
            }



        }

        public override string ToString() {


            string sOptions = string.Empty;

            foreach (var item in this.Options) {
                sOptions += item.ToString() + "\n";
            }

            return string.Format("Name={1}\n Options={2}\n", this.Id, this.Name, sOptions);
        }

		public void ShuffleOptions()
		{
			if (this.Options != null && this.Options.Count > 0)
			{
				int n = this.Options.Count;
				System.Random r = new Random ();
				// Fisher–Yates shuffle: r.Next(i, n) returns an index from i to n - 1, so each
				// position swaps with itself or a later one; with 3 options, position 0 may swap
				// with 0, 1 or 2.
				for (int i = 0; i < n; i++) {
					Option temp = this.Options [i];
					int randomIndex = r.Next (i, n);
					this.Options [i] = this.Options [randomIndex];
					this.Options [randomIndex] = temp;
				}
			}
		}


    }
}
