using UnityEngine;

/// <summary>
/// NotificationWWWFetcher keeps its reference to this type in _callback.
/// </summary>
public class NotificationCallback : MonoBehaviour {

	public void StartGameNormally() {
	}// StartGameNormally
	
	void Start () {

	}// End of Start
	
	// Update is called once per frame
	void Update () {

	}// End of Update
	
}
