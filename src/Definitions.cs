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
public struct FakeTouch {
	public Vector3 Position;
	public FakeTouchPhase Phase;
	public float Area;

	public FakeTouch(Touch touch) : this(touch.position, (FakeTouchPhase)touch.phase) {}

	public FakeTouch(Vector3 position, FakeTouchPhase phase) {
		Position = position;
		Phase = phase;
		Area = 0;
	}
};
#else
public struct FakeTouch {
	public Vector3 Position;
	public FakeTouchPhase Phase;
	public float Area;

	public FakeTouch(Touch touch) : this(touch.position, (FakeTouchPhase)touch.phase) {}

	public FakeTouch(Vector3 position, FakeTouchPhase phase) {
		Position = position;
		Phase = phase;
		Area = 0;
	}
};
#endif

#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WP8
public struct NotificationFakeTouch {
	public NotificationFakeTouch(Touch touch) {}
};
#else
public struct NotificationFakeTouch {
	public NotificationFakeTouch(Touch touch) {}
};
#endif
