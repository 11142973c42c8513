/*
 * Builds one achievement's metadata from a hashtable; the string fields become null when missing,
 * but the bool and int casts throw if their key is missing or holds another type.
 */
using System.Collections;


public class GameCenterAchievementMetadata
{
	public string identifier;
	public string description;
	public string unachievedDescription;
	public bool isHidden;
	public int maximumPoints;
	public string title;
		

	public GameCenterAchievementMetadata( Hashtable ht )
	{
		this.identifier = ht["identifier"] as string;
		this.description = ht["description"] as string;
		this.unachievedDescription = ht["unachievedDescription"] as string;
		this.isHidden = (bool)ht["isHidden"];
		this.maximumPoints = (int)ht["maximumPoints"];
		this.title = ht["title"] as string;
	}	

}
