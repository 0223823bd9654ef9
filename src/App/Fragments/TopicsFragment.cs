/*
 * Shows the topics of a TopicsViewModel, made in the constructor with a fixed green and blue style
 * schema, as a grid in Quiz mode and as a list otherwise. NewInstance stores the mode in
 * Arguments, and OnCreateView copies it into the view model before any view is updated. OnResume
 * reloads the data every time. Property changes then toggle the spinner and the mode's view,
 * rebuild the adapter or pass on the error message.
 */
using Android.Views;
using Android.OS;
using Android.Widget;

using App.Core;
using App.Adapters;
using App.Core.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using App.Core.Model;
using App.Core.Styles;

namespace App.Fragments
{
	public class TopicsFragment : BaseFragment
	{
		private GridView _gridView;
		private ListView _listView;
		private ProgressBar _spinner;

		public TopicsFragment()
		{
			this._viewModelBase = new TopicsViewModel();
			this._baseStyles = BaseStyles.GetSchema("green", "blue");
		}

		private TopicsViewModel TopicsViewModel
		{
			get { return this._viewModelBase as TopicsViewModel; }
		}

		/// <summary>
		/// The mode goes into the Arguments bundle because Android restores Arguments when it
		/// recreates a fragment through the parameterless constructor.
		/// </summary>
		public static TopicsFragment NewInstance(TopicsViewModel.TopicsMode mode)
		{
			var fragment = new TopicsFragment() { Arguments = new Bundle() };
			fragment.Arguments.PutInt("topicsMode", (int)mode);
			return fragment;
		}

		/// <summary>
		/// Reads Arguments directly; on a fragment built without NewInstance, Arguments is null and
		/// this throws.
		/// </summary>
		public TopicsViewModel.TopicsMode Mode { get { return (TopicsViewModel.TopicsMode)this.Arguments.GetInt("topicsMode"); } }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = base.OnCreateView(inflater, container, savedInstanceState);

			this.TopicsViewModel.Mode = this.Mode;
			this._gridView = view.FindViewById<GridView>(Resource.Id.TopicsGridView);
			this._listView = view.FindViewById<ListView>(Resource.Id.TopicsListView);
			this._spinner = view.FindViewById<ProgressBar>(Resource.Id.Spinner);

			this.InitBaseStyles();

			return view;
		}

		public override void RegisterUIEventListeners()
		{
			base.RegisterUIEventListeners();

			// Both views share one handler; only the one matching the mode is given an adapter.
			this._gridView.ItemClick += OnItemClick;
			this._listView.ItemClick += OnItemClick;
		}

		public override void UnRegisterUIEventListeners()
		{
			base.UnRegisterUIEventListeners();
	
			this._gridView.ItemClick -= OnItemClick;
			this._listView.ItemClick -= OnItemClick;
		}

		public override void OnResume()
		{
			base.OnResume();

			var trackingType = this.TopicsViewModel.Mode == TopicsViewModel.TopicsMode.Quiz ? "Quiz" : "Ranking";

			AnalyticsHelper.Instance.SendView(trackingType, null, null);
			this.TopicsViewModel.LoadDataCommand.Execute(null);
		}

		private void OnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
			// The click position indexes Topics directly, which matches because UpdateTopics
			// builds each adapter from that same list.
			this.TopicsViewModel.SelectTopicCommand.Execute(this.TopicsViewModel.Topics[itemClickEventArgs.Position]);
		}

		protected override void ViewModelToView()
		{
			this.UpdateIsReady();
			this.UpdateIsBusy();
			this.UpdateTopics();
		}

		protected override void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged(sender, e);

			if (e.PropertyName == "IsReady")
				this.UpdateIsReady();
			
			if (e.PropertyName == "IsBusy")
				this.UpdateIsBusy();
			else if (e.PropertyName == "Topics")
				this.UpdateTopics();
			else if (e.PropertyName == "ErrorMessage")
				this.ErrorView.ErrorMessage = this.TopicsViewModel.ErrorMessage;
		}

		private void UpdateIsReady()
		{
			if (this.TopicsViewModel.Mode == TopicsViewModel.TopicsMode.Quiz)
				this._gridView.Visibility = TopicsViewModel.IsReady ? ViewStates.Visible : ViewStates.Gone;
			else
				this._listView.Visibility = TopicsViewModel.IsReady ? ViewStates.Visible : ViewStates.Gone;
		}

		private void UpdateIsBusy()
		{
			this._spinner.Visibility = this.TopicsViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Each Topics change replaces the adapter with a new one rather than updating the old one.
		/// </summary>
		private void UpdateTopics()
		{
			if (this.TopicsViewModel.Mode == TopicsViewModel.TopicsMode.Quiz)
				this._gridView.Adapter = new TopicsAdapter(this.Activity, this.TopicsViewModel.Topics, TopicsViewModel.Mode);
			else
				this._listView.Adapter = new TopicsAdapter(this.Activity, this.TopicsViewModel.Topics, TopicsViewModel.Mode);
		}

		protected override int LayoutResource
		{
			get { return Resource.Layout.topics; }
		}
	}
}
