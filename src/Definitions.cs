using UnityEngine;

public enum SoundVolumeType
{
	sfx,
	music
};

public enum FakeTouchPhase
{
	Began,
	Moved,
	Stationary,
	Ended,
	Canceled
}

#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WP8
public partial struct FakeTouch {
	public FakeTouch(Touch touch) : this(touch.position, (FakeTouchPhase)touch.phase) {}
};
#else
public partial struct FakeTouch {
	public FakeTouch(Touch touch) : this(touch.position, (FakeTouchPhase)touch.phase) {}
};
#endif

/// <summary>
/// A touch as the input manager reads it, from the device or from the mouse.
/// </summary>
public partial struct FakeTouch {
	public Vector3 Position;
	public FakeTouchPhase Phase;
	public float Area;

	public FakeTouch(Vector3 position, FakeTouchPhase phase) {
		Position = position;
		Phase = phase;
		Area = 0;
	}
};

#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WP8
public struct NotificationFakeTouch {
	public NotificationFakeTouch(Touch touch) {}
};
#else
public struct NotificationFakeTouch {
	public NotificationFakeTouch(Touch touch) {}
};
#endif
