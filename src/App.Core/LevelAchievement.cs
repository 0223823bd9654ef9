/*
 * Keeps one level's best result for a player: UpdateLevelCompletion folds each finished attempt
 * into the stored maxima and counts it, and ScoreMultiplier turns that attempt count into a bonus
 * factor.
 */
using App.Core.Model;
using App.Core.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

namespace App.Core
{
    public class LevelAchievement
    {
        public LevelAchievement()
        {
            
        }

        public int Level { get; set; }

        public int Score { get; set; }

        public int Attempts { get; set; }

        public bool Achieved { get; set; }

        public int MaxCorrectAnswers { get; set;}

        public bool CanPlay { get; set; }

        /// <summary>
        /// Score and MaxCorrectAnswers only ever rise and Achieved stays true once set, so a weaker
        /// later run changes nothing but Attempts.
        /// </summary>
        public void UpdateLevelCompletion(int newScore, int correctAnswers, bool succeeded)
        {
            Score = newScore > Score ? newScore : Score;
            Achieved = Achieved || succeeded;
            MaxCorrectAnswers = correctAnswers > MaxCorrectAnswers ? correctAnswers : MaxCorrectAnswers;
            Attempts++;
        }

        /// <summary>
        /// For example, 0 attempts gives 3, 1 gives 2, and 2 or more gives 1.
        /// </summary>
        public int ScoreMultiplier
        {
            get
            {
                if (Attempts <= 0)
                {
                    return 3;
                }
                else if (Attempts == 1)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
        }
    }
}
