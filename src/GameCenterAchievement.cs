using System;
using System.Collections;

public class GameCenterAchievement
{
	public string identifier;			// unique string
	
	public bool isHidden;				// true | false
	public bool completed;				// true | false
	public DateTime lastReportedDate;		// either .net's 0 second date or the last reported date
	
	public float percentComplete;
	
	/// <summary>
	/// Missing bool keys throw on unboxing, and percentComplete must arrive boxed as a double.
	/// </summary>
	public GameCenterAchievement( Hashtable ht )
	{
		// "as" gives null for a missing or non-string value instead of throwing.
		this.identifier = ht["identifier"] as string;
		
		this.isHidden = (bool)ht["isHidden"];
		this.completed = (bool)ht["completed"];
		this.lastReportedDate = GameCenterCommon.dateFromRFC3339String( ht["lastReportedDate"] as String );
		this.percentComplete = (float)((double)ht["percentComplete"]);
	}
}
