using Android.App;
using Android.Content.PM;

namespace App.Activities
{
	/// <summary>
	/// The result of a battle chosen in the history, shown as BattleResultActivity shows it; only
	/// the parent differs.
	/// </summary>
	[Activity (Label = "BattleHistoryResult", ParentActivity = typeof(BattleHistoryActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.BattleHistoryActivity")]
	public class BattleHistoryResultActivity : BattleResultActivity
	{
	}
}
