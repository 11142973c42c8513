/// <summary>
/// Two languages; count is last, so its value 2 equals their number.
/// </summary>
public enum NotificationLanguage
{
	english,
	french,
	count,
}
