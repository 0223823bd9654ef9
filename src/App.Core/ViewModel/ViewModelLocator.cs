/*
 * Holds string keys for navigation pages and navigation parameters, and a static constructor that
 * points the common service locator at the default SimpleIoc container, so services registered
 * there resolve through ServiceLocator. The static constructor runs once per app domain, when an
 * instance is first created or a static member is used. Reading the const keys alone does not
 * trigger it, because constants are compiled into the calling code.
 */
using System;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace App.Core.ViewModel
{
    public class ViewModelLocator
    {
        public const string TopicsPageKey = "PageTopics";
        public const string TopicPageKey = "PageTopic";
        public const string QuizPageKey = "PageQuiz";
        public const string QuizResultPageKey = "PageQuizResult";
        public const string LoginPageKey = "PageLogin";
        public const string RankingPageKey = "PageRanking";
        public const string RankingTopicsPageKey = "RankingTopicsPage";
        public const string SharePageKey = "PageSharing";
        public const string ProfilePageKey = "ProfilePage";
        public const string ProfileEditPageKey = "PageProfileEdit";
        public const string BattleHomePageKey = "BattleHomePage";

        public const string BattleMatchPageKey = "BattleMatchPage";
        public const string BattleResultPageKey = "BattleResultPage";
        public const string BattleHistoryResultKey = "BattleHistoryResultPage";
        public const string BattleSearchPageKey = "BattleSearchPage";
        public const string BattleHistoryPageKey = "BattleHistoryPage";
        public const string BattleFacebookFriendsPageKey = "BattleFacebookFriendsPage";

        public const string ShouldScrollToChallengesListParam = "ShouldScrollToChallengesList";
        public const string BattleResultIdParam = "BattleResultId";

		public const string BattleHomeIsChallenge = "BattleHomeIsChallenge";

        /// <summary>
        /// Container handed to the locator provider; the lambda reads this field each time the
        /// provider is called.
        /// </summary>
        static SimpleIoc _ioc;

		static ViewModelLocator ()
		{
			if (_ioc == null) 
			{
				_ioc = SimpleIoc.Default;	
			}

			// Delegate your Ioc to the SimpleIoc
			ServiceLocator.SetLocatorProvider (new ServiceLocatorProvider (() => _ioc));
		}

		public ViewModelLocator ()
		{
		}
    }
}
