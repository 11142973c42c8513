using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Finger {

    private bool _updated = true;

    private float _timeStart = 0, _area = 0, _timeEnd = 0;

    public bool IsUpdated { get { return _updated; } }

    public Finger(FakeTouch touch) {
        _timeStart = Time.time;
    }

    public void ResetUpdatedFlag() {
        _updated = false;
    }

    public void UpdateTouch(FakeTouch touch) {
        if (_updated == true) { return; }
        _area = touch.Area;
        _updated = true;
    }
}

public class InputManager : MonoBehaviour {
    static private InputManager _instance = null;

    public ArrayList _fingers;
    private bool _wasMouseDown = false;

    /// <summary>
    /// A finger is down; a finger came up this frame.
    /// </summary>
    public bool pressing = false;
    public bool releasing = false;
    private Vector3 _position;

    public static InputManager Instance { get { return _instance; } }

    private void Awake() {
        _instance = this;
        _fingers = new ArrayList();
    }

    /// <summary>
    /// The last touch, in world coordinates through the main camera.
    /// </summary>
    public Vector3 GetPosition() {
        return Camera.main.ScreenToWorldPoint(new Vector3(_position.x, _position.y, -Camera.main.transform.position.z));
    }

    private void HandleTouch(FakeTouch touch) {
        _position = touch.Position;
        if (touch.Phase == FakeTouchPhase.Canceled) {
            CleanupEndedTouches();
            foreach (Finger finger in _fingers) {
                finger.ResetUpdatedFlag();
            }
            CrosshairManager.Instance.StoppedHoldingTouch();
            return;
        }

        if (touch.Phase == FakeTouchPhase.Began) {
            CrosshairManager.Instance.HoldingTouch();
            _fingers.Add(new Finger(touch));
            CleanupEndedTouches();
        } else if (touch.Phase == FakeTouchPhase.Ended) {
            CrosshairManager.Instance.StoppedHoldingTouch();
            foreach (Finger finger in _fingers) {
                finger.UpdateTouch(touch);
            }
            CleanupEndedTouches();
        } else {
            foreach (Finger finger in _fingers) {
                finger.UpdateTouch(touch);
            }
        }

        return;
    }

    private void HandleIPhoneInput() {
#if UNITY_IPHONE
        if (Input.touchCount == 0) {
            foreach (Finger finger in _fingers) {
                finger.ResetUpdatedFlag();
            }
            return;
        }
        // check all the active fingers
        foreach(Finger finger in _fingers) {
            finger.ResetUpdatedFlag();
        }
        for(int i=0; i<Input.touchCount; ++i) {
            Touch unityTouch = Input.GetTouch(i);            
            if((unityTouch.phase == TouchPhase.Ended) || 
                (unityTouch.phase == TouchPhase.Canceled)) {                
                break;
            }

            HandleTouch(new FakeTouch(unityTouch));
        }
#endif
    }

    private void HandlePCInput() {
        if (PlaceholderManager.Instance._mouse == 0) {
            return;
        }
        
        if (PlaceholderManager.Instance._clicked >= 1) {
            CleanupEndedTouches();
            PlaceholderManager.Instance._clicked = 2;
            HandleTouch(new FakeTouch(Input.mousePosition, FakeTouchPhase.Ended));
            _wasMouseDown = false;
        } else if (Input.GetMouseButton(0) == true) {
            if (_wasMouseDown == false) {
                CleanupEndedTouches();
                HandleTouch(new FakeTouch(Input.mousePosition, FakeTouchPhase.Began));
            } else {
                HandleTouch(new FakeTouch(Input.mousePosition, FakeTouchPhase.Moved));
            }
            _wasMouseDown = true;
        } else {
            ArrayList finger_copies = (ArrayList)_fingers.Clone();
            for (int i = 0; i < finger_copies.Count; ++i) {
                ((Finger)finger_copies[i]).ResetUpdatedFlag();
            }
        }
    }

    private void CleanupEndedTouches() {
        List<Finger> removeList = new List<Finger>();
        if (_fingers == null) {
            return;
        }
        foreach (Finger finger in _fingers) {
            if (finger == null) {
                continue;
            }
            if (finger.IsUpdated == false) {
                removeList.Add(finger);
                continue;
            }
        }

        if (removeList.Count != 0) {
            foreach (Finger finger in removeList) {
                _fingers.Remove(finger);
            }
        }
    }

    private void Update() {
        HandlePCInput();

        HandleIPhoneInput();

        bool down = false;
        foreach (Finger finger in _fingers) {
            down |= finger.IsUpdated;
        }
        releasing = pressing && !down;
        pressing = down;
    }
}
