/*
 * Downloads a notification reply with WWW and turns its XML into a NotificationMsg by reflection.
 * It also holds the page instances, material, sound and callback target used by the buy, maybe and
 * no actions.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;

#region Base64Decoder

public class Base64Decoder
{
    private char[] source;
    int length;
    int length2;
    int length3;
    int blockCount;
    int paddingCount;

	public Base64Decoder(char[] input) {
	}// Builder of Base64Decoder
}
#endregion

public partial class NotificationWWWFetcher : MonoBehaviour
{

	private static readonly string NOTIFICATION_REST_URL = "ios.eldara.com/_INJECT_RESTURL_HERE_";

	#region Variables


	

	private static readonly string TEXTURE_PATH_UNITY = "file://";
	private static readonly string TEXTURE_PATH_IOS = "file:///";
	
	public Transform CallbackTransform;
	private NotificationCallback _callback;
	
	static readonly float VOL = 5.0f;
	public AudioClip Sound;

	public Transform LandscapePageInstance;
	public Transform PortraitPageInstance;
	public Material DynamicMaterial;
    private AudioListener _listener;
    #endregion

    private NotificationMsg _parsedMsg;

    /// <summary>
    /// Each child element of the reply sets the message's property of the same name.
    /// </summary>
    private NotificationMsg ParseXMLMessage(string xml) {
		NotificationMsg msg = new NotificationMsg();
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		// Malformed text throws XmlException here, before any property is set.
		document.LoadXml(xml);
		// Only direct children of the root element are visited, and nested elements are ignored.
		foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes) {
			// GetProperty matches public property names case-sensitively, so an element named
			// AppID sets AppID while one named appid sets nothing.
			System.Reflection.PropertyInfo property = typeof(NotificationMsg).GetProperty(node.Name);
			if (property != null) {
				property.SetValue(msg, System.Convert.ChangeType(node.InnerText, property.PropertyType), null);
			}
		}
		return msg;
	}

    private IEnumerator GetEnumeratorMsg() {
		WWW www = new WWW(NOTIFICATION_REST_URL);
		yield return www;
		
		NotificationMsg msg = ParseXMLMessage(www.text);
		
		// The message is yielded rather than returned, so a caller that drives the enumerator by
		// hand reads it from Current after the second MoveNext.
		yield return msg;
	} // GetEnumeratorMsg




	public void BuyAction() {
	}// BuyAction
	
	public void MaybeAction() {
	}// MaybeAction

	public void NoAction() {
	}// NoAction

	#region Unused methods

	private void CleanPages() {
	}

    private void ManageNotificationMsg(NotificationMsg msg) {
    }

	private void ManageNotificationDisplay (NotificationMsg msg)
	{
	}

	private void StartGameNormally(bool destroy) {
	}// StartGameNormally

	private void DebugProtocol() {
	}

	private void PlaySound(AudioClip soundFX, Vector3 pos, float vol, bool atListener, float pitch) {
		// With atListener, pos is ignored and the clip plays at the listener's position.
		// PlayClipAtPoint creates a temporary source that is removed once the clip ends.
		if (atListener) {
			AudioSource.PlayClipAtPoint(soundFX, _listener.transform.position, vol);
			return;
		} else {
			AudioSource.PlayClipAtPoint(soundFX, pos, vol);
		}
		
	}// PlaySound

    private void AssertSetup() {
	}// AssertSetup

	#endregion


	// Use this for initialization
	void Start () {
	}




}
