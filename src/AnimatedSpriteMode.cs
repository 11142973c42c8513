/// <summary>
/// Animated sprite mode.
/// </summary>
/// <remarks>
/// This is a mode for playing animations.
/// </remarks>
public enum AnimatedSpriteMode
{
	/// <summary>
	/// Once stops after the last frame, while loop starts again at the first.
	/// </summary>
	once, //play once
	loop, //loops without stopping
	NORMAL, //plays from the first frame
	REVERSED //plays from the last frame back
}
