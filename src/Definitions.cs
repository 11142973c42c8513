using UnityEngine;

public enum SoundVolumeType
{
	sfx,
	music
};

#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WP8
public struct FakeTouch {
	public FakeTouch(Touch touch) {}
};
#else
public struct FakeTouch {
	public FakeTouch(Touch touch) {}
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
