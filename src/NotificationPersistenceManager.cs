/*
 * Names the storage keys for a notification's app id, appearance counts, image URLs and checksums,
 * buy URL, load time, postponement, downloaded texture and language. It also offers calls to
 * update, reset, reload, postpone, or mark a NotificationMsg's texture loaded. NotificationMsg
 * carries one fetched notification and is filled by ParseXMLMessage, which matches XML element
 * names to its property names.
 */
using UnityEngine;

public class NotificationPersistenceManager : MonoBehaviour {

	private static readonly string NOTIFICATION_APP_ID_KEY				                = "notification.app.id.key";
	private static readonly string NOTIFICATION_ID_KEY					                = "notification.app.id.key";
	private static readonly string NOTIFICATION_FIRST_APP_KEY			                = "notification.first.app.key";
	private static readonly string NOTIFICATION_SUBS_APP_KEY			                = "notification.subs.app.key";
	private static readonly string NOTIFICATION_IMG_LANDSCAPE_URL_KEY 	                = "notification.img.landscape.url.key";
	private static readonly string NOTIFICATION_IMG_LANDSCAPE_MD5_KEY 	                = "notification.img.landscape.md5.key";
	private static readonly string NOTIFICATION_IMG_PORTRAIT_URL_KEY  	   	            = "notification.img.portrait.url.key";
	private static readonly string NOTIFICATION_IMG_PORTRAIT_MD5_KEY  		            = "notification.img.portrait.md5.key";
	private static readonly string NOTIFICATION_BUY_URL_KEY				                = "notification.app.buy.url.key";
	private static readonly string NOTIFICATION_LOADS_TIME_KEY			                = "notification.loads.time.key";
	private static readonly string POSTPONING_NOTIFICATION_KEY		   	                = "notification.postpone.key";
    private static readonly string DOWNLOADED_TEXTURE_KEY                               = "notification.img.title.key";
	private static readonly string LANGUAGE_KEY 						                = "notification.config.language.key";
	
	private static NotificationPersistenceManager _instance = null;

	public void UpdateNotificationMsg(NotificationMsg msg) {
	}
	public void ResetNotificationAlgo(NotificationMsg msg) {
	}
	public void LoadNotificationPageAgain(NotificationMsg msg) {
	}
	
	public void PostponeNotification(NotificationMsg msg, bool postponed) {
	}
	
	public void SetNotificationTextureLoaded(NotificationMsg msg, bool loaded) {
	}

}

public class NotificationMsg {

	private string mNotificationUniqueKey;
	private string mAppID;
	private int mFirsTime;
	private int mOtherTimes;
	private string mLandscapeURL;
	private int mLandscapeChecksum;
	private string mURLPortrait;
	private int mPortraitChecksum;
	private string mBuyURL;
	
	/// <summary>
	/// Every string starts empty rather than null, both appearance counts start at -1 and both
	/// checksums at 0, so missing XML elements leave these values in place.
	/// </summary>
	public NotificationMsg ()
	{
		mNotificationUniqueKey = "";
		mAppID = "";
		mFirsTime = -1;
		mOtherTimes = -1;
		mLandscapeURL = "";
		mLandscapeChecksum = 0;
		mURLPortrait = "";
		mPortraitChecksum = 0;
		mBuyURL = "";
	}
	
	/// <summary>
	/// ParseXMLMessage sets properties by reflection using the XML element name, so each property
	/// name must match its element exactly, case included. Renaming a property silently stops it
	/// from being filled.
	/// </summary>
	public string NotificationUniqueKey
	{
		set { }
	}
	public string AppID
	{
		set { }
	}
	/// <summary>
	/// Int properties receive their text through Convert.ChangeType, so the text "3" becomes the
	/// int 3, while non-numeric text throws FormatException and ends the parse.
	/// </summary>
	public int FirstAppearence
	{
		set { }
	}
	public int SubsequentsAppearence
	{
		set { }
	}
	public string ImgLandscapeURL
	{
		set { }
	}
	public int ImgLandscapeChecksum
	{
		set { }
	}
	public string ImgPortraitURL
	{
		set { }
	}
	public int ImgPortraitChecksum
	{
		set { }
	}
	public string BuyURL
	{
		set { }
	}
	
	public void DebugMsg()
	{
	}
}
