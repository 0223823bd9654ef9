/*
 * Loads topics as a list of per-topic view models and navigates when one is selected.
 * LoadDataCommand runs the load, which first makes sure opinion questions are fetched, then wraps
 * each fetched Topic and publishes the list through Topics. SelectTopicCommand sends the user to a
 * topic page or a ranking page depending on Mode.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Command;
using System.Threading.Tasks;
using App.Core.Model;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using App.Core.Debug;
using Ixsavik.Language;

namespace App.Core.ViewModel
{
    public class TopicsViewModel : ViewModelBase
    {
        private List<TopicViewModel> _topics;
		private DateTime _lastLoadedTime;

        public TopicsViewModel ()
        {
        }

		public TopicsMode Mode { get; set; }

        public List<TopicViewModel> Topics
        {
            get
            {
                return _topics;
            }
            set
            {
                if (_topics != value)
                {
                    _topics = value;
                    RaisePropertyChanged(() => Topics);
                }
            }
        }

        public override RelayCommand LoadDataCommand
        {
            get
            {
                return _loadDataCommand ?? (_loadDataCommand = new RelayCommand(
                    async () =>
                    {
                        await ExecuteLoadTopicsAsync();
                    }));
            }
        }

        private async Task ExecuteLoadTopicsAsync()
        {
            if (IsBusy)
                return;

			// _lastLoadedTime starts at DateTime's default, so the first load always passes. It is
			// set only after a successful fetch, so a failed load can retry at once, while a load
			// 3 minutes after a success returns early.
			if ((DateTime.UtcNow - _lastLoadedTime).TotalMinutes < 5)
				return;

            ErrorMessage = null;
            IsBusy = true;
            IsReady = false;

            try
            {
				// Opinion questions are fetched only while their shared list is empty, and before
				// the topics.
				if (OpinionQuestion.List.Count == 0)
					await OpinionQuestion.Fetch();

                var list = await Topic.FetchAll();
                var viewModelList = new List<TopicViewModel>();
                foreach (Topic topic in list)
                {
                    viewModelList.Add(new TopicViewModel(topic));
                }
				_lastLoadedTime = DateTime.UtcNow;
                // Each load makes a new list, so the reference check in the setter passes and
                // PropertyChanged is raised.
                Topics = viewModelList;
            }
            catch (Exception ex)
            {
                // Failures are handled here and not rethrown, so the flags below are always
                // restored and the view leaves its busy state.
                HandleException(ex);
            }

			IsReady = true;
			IsBusy = false;
        }

        private RelayCommand<TopicViewModel> _selectTopicCommand;
        public RelayCommand<TopicViewModel> SelectTopicCommand
        {
            get
            {
                return _selectTopicCommand ?? (_selectTopicCommand = new RelayCommand<TopicViewModel>(
                    async (parameter) =>
                    {
                        await ExecuteSelectTopic(parameter);
                    }));
            }
        }

		public enum TopicsMode {
			Quiz,
			Ranking
        }

		private async Task ExecuteSelectTopic(TopicViewModel topic)
		{
			try
			{
				// Mode defaults to Quiz, the enum's zero value, when it is never set.
				if (Mode == TopicsMode.Quiz)
				{
					var NavService = SimpleIoc.Default.GetInstance<INavigationService>();
					NavService.NavigateTo("PageTopic", topic);

				}
				else if (Mode == TopicsMode.Ranking)
				{
					var NavService = SimpleIoc.Default.GetInstance<INavigationService>();
					// The ranking page receives a new RankingViewModel built from the topic's
					// model, not the TopicViewModel itself.
					NavService.NavigateTo("PageRanking", new RankingViewModel(topic.Model));

				}
			}
			catch (Exception ex)
            {
                // Navigation errors are only reported, so a failed selection leaves the user on
                // this page.
                Log.Report(ex);
            }
		}
    }
}
