namespace App.Core
{
    /// <summary>
    /// Timing and scoring settings for the quiz.
    /// </summary>
    public interface IConfigQuiz
    {
        /// <summary>
        /// Countdown Duration
        /// </summary>
        int Countdown { get; }

        /// <summary>
        /// Correct Answer Bounds
        /// </summary>
        int SuccessBound { get; }
    }
}
