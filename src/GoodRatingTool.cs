/*
 * Forwards RequestTool and ShowTool to the ARTCore singleton, and does nothing in either call when
 * running in the web player.
 */
using UnityEngine;

public class GoodRatingTool : MonoBehaviour {

    static private GoodRatingTool _instance = null;

    private bool _synchedData;
    private GRTState _state;
    private string _serializationPrefix;

    public void RequestTool() {
        if (Application.isWebPlayer) { return; }
        ARTCore.Instance.RequestTool();
    }

    public void ShowTool() {
        if (Application.isWebPlayer) { return; }
        ARTCore.Instance.ShowTool();
    }

    public void SaveStateData() {
    }

    public void RestoreStateData() {
    }

}
