/*
 * Drives a paged player search for battles. SetSearchText installs a fresh SearchState and empties
 * the list. Each run of SearchBattlePlayerCommand fetches the next page for that query from the
 * API, and computeResult appends it and advances the offset and first/last flags held in
 * SearchState. Each query change swaps in a new SearchState object, so SearchPlayers compares
 * references to discard responses to an outdated query. The text properties pick localized strings
 * from whether players were found and whether a query exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Comm;
using App.Core.Debug;
using App.Core.Model;
using GalaSoft.MvvmLight.Command;
using Ixsavik;

namespace App.Core.ViewModel
{
	public class BattleSearchViewModel : BattleViewModelBase
	{
		IConfigSearch _configSearch;
		SearchState _searchState;

		List<BattlePlayerViewModel> _battlePlayers;

		public BattleSearchViewModel ()
		{
			_configSearch = (IConfigSearch)Config.Instance<IConfigSearch> ();
			// Starts with an empty query, so the command does nothing until SetSearchText supplies
			// one.
			_searchState = new SearchState (string.Empty);
		}

		#region STATIC TEXTS

		public string SearchViewTitle {
			get {
				return ElectionStrings.Localize ("BattleSearchTitle").ToUpperInvariant ();
			}
		}

		public string SearchViewSearchPlaceholder {
			get {
				return ElectionStrings.Localize ("BattleSearchViewUserSearchPlaceholder");
			}
		}

		public string SearchViewResultTitle {
			get {
				return hasFoundPlayer () ? ElectionStrings.Localize ("BattleSearchViewFoundResultText").ToUpperInvariant () : ElectionStrings.Localize ("BattleSearchViewNoResultSubTitle").ToUpperInvariant ();
			}
		}

		public string SearchViewResultText {
			get {
				// Three cases: found players give no text, no query yet gives the no-search text,
				// and a query with no players gives the no-result text.
				if (hasFoundPlayer ())
					return string.Empty;

				if (_searchState == null || string.IsNullOrEmpty (_searchState.Query))
					return ElectionStrings.Localize ("BattleSearchViewNoSearchText").ToUpperInvariant ();

				return ElectionStrings.Localize ("BattleSearchViewNoResultText").ToUpperInvariant ();
			}
		}

		bool hasFoundPlayer()
		{
			return _battlePlayers != null && _battlePlayers.Count > 0;
		}
		#endregion

		public void SetSearchText (string searchText)
		{
			_searchState = new SearchState (searchText);
			BattlePlayers = new List<BattlePlayerViewModel> ();
		}

		public List<BattlePlayerViewModel> BattlePlayers { 
			// A null backing field reads as a new empty list, which computeResult fills and the
			// caller assigns back.
			get { return _battlePlayers ?? new List<BattlePlayerViewModel> (); }
			set { 
				_battlePlayers = value;
				RaisePropertyChanged (() => BattlePlayers);
			}
		}

		public bool IsFirst { get { return _searchState.IsFirst; } }

		public bool IsLast { get { return _searchState.IsLast; } }

		RelayCommand _searchBattlePlayerCommand;
		public RelayCommand SearchBattlePlayerCommand {
			get {
				return _searchBattlePlayerCommand ?? (_searchBattlePlayerCommand = new RelayCommand(
					async () => await SearchPlayers ()
				));
			}
			set {
				_searchBattlePlayerCommand = value;
			}
		}

		async Task SearchPlayers ()
		{

			try {
				// A run started while another is in flight is dropped; if it came with a new
				// query, the stale check below searches it later.
				if (IsBusy || String.IsNullOrEmpty (_searchState.Query)) {
					return;
				}

				ErrorMessage = null;
				IsReady = false;
				IsBusy = true;

				var searchState = _searchState;
				var results = await Api.Instance.SearchBattlePlayer (
					              _searchState.Query, 
					              _configSearch.PageSize.ToString (), 
					              _searchState.Offset.ToString ()); 

				// The query changed while this request ran: its results are dropped, and the new
				// query, whose search was ignored meanwhile, is searched now.
				if (searchState != _searchState) {
					// IsBusy is cleared first, or the busy guard would drop the repeated search.
					IsBusy = false;
					await SearchPlayers ();
					return;
				}

				BattlePlayers = computeResult (results);

				IsReady = true;

			} catch (Exception e) {
				RetryCommand = SearchBattlePlayerCommand;
				HandleException (e);
			}
			IsBusy = false;
		}

		List<BattlePlayerViewModel> computeResult (List<BattlePlayer> result)
		{
			_searchState.IsFirst = false;

			// A short page marks the end: with a page size of 20, pages of 20 then 7 move Offset
			// from 0 to 20 to 27 and set IsLast on the second.
			if (result.Count < _configSearch.PageSize)
				_searchState.IsLast = true;

			_searchState.Offset += result.Count;
			// Results are appended to the current list, so pages accumulate until SetSearchText
			// empties it.
			var viewmodels = BattlePlayers;
			foreach (var battlePlayer in result) {
				viewmodels.Add (new BattlePlayerViewModel (battlePlayer, false));				
			}
			return viewmodels;
		}

		#region SearchState

		class SearchState
		{
			public SearchState (string query)
			{
				Query = query;
				Offset = 0;
				IsLast = false;
				IsFirst = true;
			}

			public string Query { get; private set; }

			public int Offset { get; set; }

			public bool IsFirst { get; set; }

			public bool IsLast { get; set; }
		}
		#endregion
	}

}
