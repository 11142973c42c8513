/// <summary>
/// Clip state.
/// </summary>
/// <remarks>
/// This is a list of states the game
/// can have when requesting loading to
/// complete and permission to play ads.
/// </remarks>
public enum ClipState
{
	/// <summary>
	/// None is the idle state to return to after a request finishes.
	/// </summary>
	none,//no request being sent
	/// <summary>
	/// While waiting, no answer has come yet about whether an ad exists.
	/// </summary>
	waitingAvailable,//request game is loaded and is going to play ad
	notAvailable,//loaded and got confirmation that there is no ad
	available//loaded and got confirmation that there is an ad
}
