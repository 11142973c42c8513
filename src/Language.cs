using UnityEngine;

/// <summary>
/// Language.
/// </summary>
/// <remarks>
/// A list of languages that the game can support.
/// </remarks>
public enum Language
{
	english,
	french,
	/// <summary>
	/// Count equals the number of real languages and can size arrays indexed by Language.
	/// </summary>
	count
}
