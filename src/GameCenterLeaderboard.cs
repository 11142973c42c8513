/// <summary>
/// Holds a leaderboard's category id and title exactly as given to the constructor.
/// </summary>
public class GameCenterLeaderboard
{
	public string categoryId;
	public string title;
		
	
	public GameCenterLeaderboard( string categoryId, string title )
	{
		this.categoryId = categoryId;
		this.title = title;
	}	
}
