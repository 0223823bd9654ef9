/*
 * Loads a topic's ranking through LoadDataCommand. ExecuteLoadRankingAsync checks membership,
 * turns the selected Filter into a filter name and value from the current user's profile, awaits
 * Model.FetchRanking, and passes the result to BuildRanking, which fills TopRanks and Ranking.
 * IsBusy stops overlapping loads, and IsReady is set only after a successful build. Every
 * exception, including the profile-requirement ones thrown here, goes to HandleException. Changing
 * Filter raises a notification but starts no reload in this class.
 */
using System;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace App.Core.ViewModel
{
	public class RankingViewModel : ViewModelBase
	{
		/// <summary>
		/// The numbers in the comments match the default enum values. All sends an empty filter
		/// name and value.
		/// </summary>
		public enum FilterTypes
		{
			All,            // 0
			Age,            // 1
			Gender,         // 2
			Language,       // 3
			Municipality,   // 4
			Canton,         // 5
			Expat,          // 6
			Facebook        // 7
		}

		public RankingViewModel (Model.Topic topic)
		{
			Model = topic;
			Filter = FilterTypes.All;
		}
			
		public Model.Topic Model { get; set; }

		//
		// Filter
		//

		public FilterTypes _filter;
		/// <summary>
		/// Raises the notification only on an actual change; the ranking is not refetched until
		/// LoadDataCommand runs again.
		/// </summary>
		public FilterTypes Filter {
			get {
				return _filter;
			}
			set {
				if (_filter != value) {
					_filter = value;
					RaisePropertyChanged ("Filter");
				}
			}
		}

		//
		// Ranking
		//

		List<RankViewModel> _ranking;
		/// <summary>
		/// The rows around the current user. The list is empty when that user already appears in
		/// TopRanks or when no user entry came back.
		/// </summary>
		public List<RankViewModel> Ranking {
			get {
				return _ranking;
			}
			set {
				if (_ranking != value) {
					_ranking = value;
					RaisePropertyChanged ("Ranking");
				}
			}
		}
			
	
		List<RankViewModel> _topRanks;
		public List<RankViewModel> TopRanks {
			get {
				return _topRanks;
			}
			set {
				if (_topRanks != value) {
					_topRanks = value;
					RaisePropertyChanged ("TopRanks");
				}
			}
		}


		/// <summary>
		/// A null ranking leaves both lists as they were. Otherwise Top, Above and Below must be
		/// non-null, because their Count is read.
		/// </summary>
		void BuildRanking(Model.Ranking ranking) {
			if (ranking == null)
				return;

			Model.UserRank currentUser = ranking.User;
			var top = ranking.Top;
			var above = ranking.Above;
			var below = ranking.Below;

			//
			// Build Top Ranking List
			//
			List<RankViewModel> trankings = new List<RankViewModel> ();
			for (int i = 0; i < top.Count; i++) {
				Model.UserRank r = top [i];
				// Rows are matched by User.Id. With no current user, no top row is flagged.
				trankings.Add (new RankViewModel (r, ((currentUser != null) && (r.User.Id == currentUser.User.Id))));
			}
			TopRanks = trankings;


			//
			// Build Ranking List
			//
			List<RankViewModel> rankings = new List<RankViewModel> ();
			// The neighbour list is built only when the user is missing from Top. For example, a
			// user at position 3 inside Top leaves it empty so the user isn't shown twice. A user
			// at position 57 gets the Above rows, then their own row flagged true, then the Below
			// rows.
			if ((currentUser != null) && (top.Count(x => x.User.Id == currentUser.User.Id) == 0)) {
				// Add Above Users
				for (int i = 0; i < above.Count; i++) {
					Model.UserRank r = above [i];
					rankings.Add (new RankViewModel (r, false));
				}

				// Add Current user
				rankings.Add (new RankViewModel (currentUser, true));

				// Add Below Users
				for (int i = 0; i < below.Count; i++) {
					Model.UserRank r = below [i];
					rankings.Add (new RankViewModel (r, false));
				}
			}
			// Assigned even when empty, so neighbour rows from an earlier filter don't remain.
			Ranking = rankings;
				
		}

		public override RelayCommand LoadDataCommand {
			get {
				// Created on first access and cached in _loadDataCommand, so later reads return
				// the same command.
				return _loadDataCommand ?? (_loadDataCommand = new RelayCommand (async () => { 
					await ExecuteLoadRankingAsync();
				}));
			}
		}

		async Task ExecuteLoadRankingAsync() {
			// A call made during a load returns at once and is not queued.
			if (IsBusy)
				return;

			ErrorMessage = null;
			IsBusy = true;
			IsReady = false;
			try {
				if (!CurrentUser.IsValidMember) {
					IsBusy = false;
					throw new RegistrationRequiredException ();
				}
				string filter = string.Empty;
				string value = string.Empty;
				switch (Filter) {
					case FilterTypes.Age:
						if (string.IsNullOrWhiteSpace (CurrentUser.Birthyear)) {
							TopRanks = new List<RankViewModel> ();
							Ranking = new List<RankViewModel> ();
							// Both lists are cleared before throwing so the previous filter's
							// results don't stay visible; the Gender, Municipality, Canton and
							// Facebook cases do the same.
							throw new ProfileOptionalFieldRequiredException ();
						}
						filter = "age";
						// Sends the age group derived from the profile, not the birth year itself.
						value = CurrentUser.GetAgeGroup ();
						break;
					case FilterTypes.Language:
						filter = "language";
						value = CurrentUser.Language;
						break;
					case FilterTypes.Gender:
						if (string.IsNullOrWhiteSpace (CurrentUser.Gender)) {
							TopRanks = new List<RankViewModel> ();
							Ranking = new List<RankViewModel> ();
							throw new ProfileOptionalFieldRequiredException ();
						}
						filter = "gender";
						value = CurrentUser.Gender;
						break;
					case FilterTypes.Municipality:
						if (string.IsNullOrWhiteSpace (CurrentUser.Zipcode)) {
							TopRanks = new List<RankViewModel> ();
							Ranking = new List<RankViewModel> ();
							throw new ProfileOptionalFieldRequiredException ();
						}
						filter = "municipality_zipcode";
						value = CurrentUser.Zipcode;
						break;
					case FilterTypes.Canton:
						if (string.IsNullOrWhiteSpace (CurrentUser.Canton)) {
							TopRanks = new List<RankViewModel> ();
							Ranking = new List<RankViewModel> ();
							throw new ProfileOptionalFieldRequiredException ();
						}
						filter = "canton";
						value = CurrentUser.Canton;
						break;
					case FilterTypes.Expat:
						filter = "is_abroad";
						// Expat and Facebook send a fixed "1" flag instead of a profile value.
						value = "1";
						break;
					case FilterTypes.Facebook:
						if (!CurrentUser.IsFacebookEnabled) {
							TopRanks = new List<RankViewModel> ();
							Ranking = new List<RankViewModel> ();
							throw new FacebookRequiredException ();
						}
						filter = "facebook_friends";
						value = "1";
						break;
				}

				// With Filter All, both strings are still empty here.
				var ranking = await Model.FetchRanking (
					filterName: filter,
					filterValue: value
				);
				BuildRanking (ranking);
				// Reached only after a successful fetch and build; any exception leaves IsReady
				// false.
				IsReady = true;
			} catch(Exception ex) {
				HandleException (ex);
			}

			// Runs after the catch block, so IsBusy is cleared on both the success path and the
			// handled-exception path.
			IsBusy = false;
		}
	}

	
}
