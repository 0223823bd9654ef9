using System.ComponentModel;
using App.Core.Styles;
using App.Core.ViewModel;

namespace App.Activities
{
	/// <summary>
	/// Base for screens that hold their view model themselves, the activity counterpart of
	/// BaseFragment: the view model is active, shown and listened to between resume and pause.
	/// </summary>
	public abstract class ViewModelActivity : BaseActivity
	{
		protected ViewModelBase _viewModelBase;
		protected BaseStyles _baseStyles;

		protected ViewModelActivity ()
		{
		}

		/// <summary>
		/// Subclasses call this once the view model is set and the views are looked up.
		/// </summary>
		protected void RegisterViewModel ()
		{
			if (_viewModelBase != null)
				_viewModelBase.PropertyChanged += HandleViewModelPropertyChanged;
		}

		protected void UnRegisterViewModel ()
		{
			if (_viewModelBase != null)
				_viewModelBase.PropertyChanged -= HandleViewModelPropertyChanged;
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			if (_viewModelBase != null)
				_viewModelBase.Activate ();

			ViewModelToView ();
			RegisterUIEventListeners ();
		}

		protected override void OnPause ()
		{
			base.OnPause ();

			if (_viewModelBase != null)
				_viewModelBase.Deactivate ();

			UnRegisterUIEventListeners ();
		}

		protected abstract void RegisterUIEventListeners ();

		protected abstract void UnRegisterUIEventListeners ();

		protected virtual void InitBaseStyles ()
		{
		}

		protected virtual void ViewModelToView ()
		{
		}

		protected virtual void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
		}
	}
}
