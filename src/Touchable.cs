using UnityEngine;

/// <summary>
/// Keeps a touch radius and caches the child named "collider" when the object wakes.
/// </summary>
public class Touchable : MonoBehaviour {
    public float _touchRadius = 20f;
    private Transform _touchTrigger;

    void Awake() {
        _touchTrigger = this.transform.Find("collider");
    }
}
