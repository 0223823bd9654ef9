/*
 * Holds the correct truth value for a boolean question's answer.
 */
namespace App.Core.Model
{
    public class QuestionBooleanAnswer
    {
        public QuestionBooleanAnswer()
        {

        }

        public bool Correct { get; set; }
    }
}
