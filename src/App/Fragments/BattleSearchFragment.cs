/*
 * Runs a player search for battles: the user types a name, the view model fetches pages of
 * matching players, and a BattlePlayerAdapter lists them. A search starts on resume and on the
 * keyboard's search action, but only for at least three characters. Each search resets the paging
 * counter, passes the text to the view model and hides the keyboard. Scrolling to the bottom asks
 * for the next page until the view model reports IsLast. View model property changes drive the
 * title, the result text, the first-page progress bar, the paging footer and the adapter's data.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Adapters;
using App.Core;
using App.Core.Styles;
using App.Core.ViewModel;
using App.Views;
using AbsListView = Android.Widget.AbsListView;

namespace App.Fragments
{
    public class BattleSearchFragment : BaseFragment, AbsListView.IOnScrollListener
    {
        private RelativeLayout _progressBarLayout;
        private View _footer;
        private ListView _battleSearchResultListView;
        private BattlePlayerAdapter _battlePlayerAdapter;
        private BaseTextView _searchTitle;
        private BaseTextView _searchResultText;
        private BaseEditText _searchText;
        /// <summary>
        /// Total item count at the moment the last page request of the search was sent, so that
        /// repeated scroll callbacks for the same list length send only one request.
        /// </summary>
        private int _previousTotalCount;

        public BattleSearchFragment()
        {
            // The base fragment works through _viewModelBase and _baseStyles; this screen sets its
            // own view model and a schema chosen by name.
            _viewModelBase = new BattleSearchViewModel();
            _baseStyles = BaseStyles.GetSchema("brown", "yellow");
        }

        /// <summary>
        /// Typed view of the base view model; it is null if _viewModelBase holds another type.
        /// </summary>
        private BattleSearchViewModel _battleSearchViewModel { get { return _viewModelBase as BattleSearchViewModel; } }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = base.OnCreateView(inflater, container, savedInstanceState);
            v.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());

            _progressBarLayout = v.FindViewById<RelativeLayout>(Resource.Id.layout_progress_bar);
            _searchText = v.FindViewById<BaseEditText>(Resource.Id.editText_searchTextInput);
            _searchText.Hint = ElectionStrings.Localize("BattleSearchViewUserSearchPlaceholder");
            _searchText.SetHintTextColor(_baseStyles.ColorBackground.GetValue());
            _searchTitle = v.FindViewById<BaseTextView>(Resource.Id.textView_searchViewTitle);
            _searchTitle.SetTextColor(_baseStyles.ColorText.GetValue());
            _searchTitle.Text = _battleSearchViewModel.SearchViewResultTitle;
            _searchResultText = v.FindViewById<BaseTextView>(Resource.Id.textView_searchViewResultText);
            _searchResultText.SetTextColor(_baseStyles.ColorText.GetValue());
            _searchResultText.Text = _battleSearchViewModel.SearchViewResultText;

            // Inflated without a parent and hidden until a later page is loading.
            _footer = inflater.Inflate(Resource.Layout.LayoutBattleSearchListFooter, null, false);
            _footer.Visibility = ViewStates.Gone;
            _battleSearchResultListView = v.FindViewById<ListView>(Resource.Id.listView_battleSearchResult);
            // Added before the adapter is set, because ListView before Android 4.4 accepts footers
            // only before SetAdapter. The footer counts as one item in OnScroll's totalItemCount.
            _battleSearchResultListView.AddFooterView(_footer);

            _battlePlayerAdapter = new BattlePlayerAdapter(Activity);
            _battleSearchResultListView.Adapter = _battlePlayerAdapter;
            _battleSearchResultListView.SetOnScrollListener(this);

            // Must come after _battlePlayerAdapter is created, because InitBaseStyles writes into
            // it.
            InitBaseStyles();

            return v;
        }

        public override void InitBaseStyles()
        {
            base.InitBaseStyles();
            // Passes this screen's styles to the adapter; rows already inflated keep their earlier
            // colours except for backgrounds.
            _battlePlayerAdapter.Styles = _baseStyles;
        }

        public override void OnResume()
        {
            base.OnResume();
            AnalyticsHelper.Instance.SendView("Battle", "Search", string.Empty);
            _searchText.ClearFocus();
            
            // Reruns the current search on each resume; with fewer than three characters nothing
            // happens.
            PerformBattlePlayerSearch();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        protected override int LayoutResource
        {
            get { return Resource.Layout.LayoutBattleSearch; }
        }

        public override void RegisterUIEventListeners()
        {
            base.RegisterUIEventListeners();

            // Paired with the removal in UnRegisterUIEventListeners, so repeated register and
            // unregister cycles keep one subscription.
            _searchText.EditorAction += HandleSearchTextChanged;
        }

        public override void UnRegisterUIEventListeners()
        {
            base.UnRegisterUIEventListeners();

            _searchText.EditorAction -= HandleSearchTextChanged;
        }

        private void HandleSearchTextChanged(object sender, TextView.EditorActionEventArgs e)
        {
            // Other editor actions stay unhandled, so the field's default behaviour still runs.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
            {
                PerformBattlePlayerSearch();
                e.Handled = true;
            }
        }

        protected override void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged(sender, e);

            if (e.PropertyName == "IsReady")
            {
                // The title is refreshed on every ready; an empty result text hides that line
                // instead of leaving a blank gap.
                if (_battleSearchViewModel.IsReady)
                {
                    _searchTitle.Text = _battleSearchViewModel.SearchViewResultTitle;

                    if (string.IsNullOrEmpty(_battleSearchViewModel.SearchViewResultText))
                    {
                        _searchResultText.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        _searchResultText.Visibility = ViewStates.Visible;
                        _searchResultText.Text = _battleSearchViewModel.SearchViewResultText;
                    }
                }
            }

            if (e.PropertyName == "IsBusy")
            {
                if (_battleSearchViewModel.IsBusy)
                {
                    // The first page shows the full progress overlay; later pages show the list
                    // footer unless the last page was already reached. For example, busy with
                    // IsFirst false and IsLast false shows only the footer.
                    if (_battleSearchViewModel.IsFirst)
                    {
                        _progressBarLayout.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        if (!_battleSearchViewModel.IsLast)
                        {
                            _footer.Visibility = ViewStates.Visible;
                        }
                    }
                }
                else
                {
                    // Hides both indicators, whichever one was shown.
                    _progressBarLayout.Visibility = ViewStates.Gone;
                    _footer.Visibility = ViewStates.Gone;
                }
            }

            if (e.PropertyName == "BattlePlayers")
            {
                // The adapter takes the view model's list instance and redraws.
                _battlePlayerAdapter.BattlePlayerList = _battleSearchViewModel.BattlePlayers;
                _battlePlayerAdapter.NotifyDataSetChanged();
            }
        }

        private void PerformBattlePlayerSearch()
        {
            // Needs at least three characters, so "ab" starts no search.
            if (_searchText.Text.Length > 2)
            {
                // Resets paging so the first bottom reach of the new results sends a request, even
                // when the list is as long as the old one.
                _previousTotalCount = 0;
                _battleSearchViewModel.SetSearchText(_searchText.Text);
                // The same command loads the first page here and later pages in OnScroll.
                _battleSearchViewModel.SearchBattlePlayerCommand.Execute(null);
                var inputManager = (Android.Views.InputMethods.InputMethodManager)Activity.GetSystemService(Android.Content.Context.InputMethodService);
                inputManager.HideSoftInputFromWindow(_searchText.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            }
        }

        #region AbsListView.IOnScrollListener implementation

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            // No more requests once the view model reports the last page.
            if (_battleSearchViewModel.IsLast)
            {
                return;
            }

            // An empty list would satisfy the bottom check below, because its footer alone is
            // visible (0 + 1 >= 1), so it is skipped here.
            if (_battlePlayerAdapter.Count == 0)
            {
                return;
            }

            // totalItemCount includes the footer. With 20 players it is 21: reaching the bottom
            // with firstVisibleItem 12 and visibleItemCount 9 (12 + 9 >= 21) stores 21 and
            // requests a page. Later callbacks at 21 stop here until the next page makes the list
            // longer.
            if (_previousTotalCount == totalItemCount)
            {
                return;
            }

            if (firstVisibleItem + visibleItemCount >= totalItemCount)
            {
                _previousTotalCount = totalItemCount;
                _battleSearchViewModel.SearchBattlePlayerCommand.Execute(null);
            }
        }

        /// <summary>
        /// Required by the interface; scroll state is not used.
        /// </summary>
        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
            return;
        }

        #endregion
    }
}
