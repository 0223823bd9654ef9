/*
 * Lists the user's finished battles. The constructor creates a BattleHistoryViewModel, and
 * OnCreateView attaches a BattleHistoryAdapter and gives it the styles. OnResume asks the view
 * model to load. Changes to IsBusy and Battles are copied into the progress bar and the adapter.
 * Tapping a row passes the battle at that position to NavigateToHistoryResultCommand.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Adapters;
using App.Core;
using App.Core.ViewModel;

namespace App.Fragments
{
	/// <summary>
	/// The user's finished battles, newest first; choosing one opens its result.
	/// </summary>
	public class BattleHistoryFragment : BaseFragment
	{
		private ListView _battlesListView;
		private ProgressBar _progressBar;
		private BattleHistoryAdapter _battleHistoryAdapter;

		public BattleHistoryFragment ()
		{
			_viewModelBase = new BattleHistoryViewModel ();
			_baseStyles = BattleHistoryViewModel.Styles;
		}

		private BattleHistoryViewModel BattleHistoryViewModel {
			get { return _viewModelBase as BattleHistoryViewModel; }
		}

		protected override int LayoutResource {
			get { return Resource.Layout.BattleHistoryFragment; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView (inflater, container, savedInstanceState);
			view.SetBackgroundColor (_baseStyles.ColorBackground.GetValue ());

			_progressBar = view.FindViewById<ProgressBar> (Resource.Id.battleHistoryProgressBar);
			_battlesListView = view.FindViewById<ListView> (Resource.Id.battleHistoryList);
			_battleHistoryAdapter = new BattleHistoryAdapter (Activity);
			_battlesListView.Adapter = _battleHistoryAdapter;

			InitBaseStyles ();

			return view;
		}

		public override void InitBaseStyles ()
		{
			base.InitBaseStyles ();

			// The adapter reads BaseStyles in every GetView, so this must run before the list
			// draws its first row.
			_battleHistoryAdapter.BaseStyles = _baseStyles;
		}

		public override void RegisterUIEventListeners ()
		{
			base.RegisterUIEventListeners ();

			_battlesListView.ItemClick += HandleBattleClick;
		}

		public override void UnRegisterUIEventListeners ()
		{
			base.UnRegisterUIEventListeners ();

			_battlesListView.ItemClick -= HandleBattleClick;
		}

		public override void OnResume ()
		{
			base.OnResume ();

			AnalyticsHelper.Instance.SendView ("Battle", "History", string.Empty);
			// Loads once: after a successful load the view model ignores further calls.
			BattleHistoryViewModel.LoadDataCommand.Execute (null);
		}

		protected override void ViewModelToView ()
		{
			UpdateIsBusy ();
			UpdateBattles ();
		}

		protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged (sender, e);

			if (e.PropertyName == "IsBusy")
				UpdateIsBusy ();
			else if (e.PropertyName == "Battles")
				UpdateBattles ();
		}

		private void UpdateIsBusy ()
		{
			_progressBar.Visibility = BattleHistoryViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
		}

		private void UpdateBattles ()
		{
			// Unlike the other battle screens, a null list is passed straight on, so the adapter
			// then counts zero rows and the list empties.
			_battleHistoryAdapter.Battles = BattleHistoryViewModel.Battles;
			_battleHistoryAdapter.NotifyDataSetChanged ();
		}

		private void HandleBattleClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			// The list has no header views, so e.Position is directly an index into Battles;
			// adding a header would shift every position by one.
			BattleHistoryViewModel.NavigateToHistoryResultCommand.Execute (BattleHistoryViewModel.Battles [e.Position]);
		}
	}
}
