/// <summary>
/// A message of the coin shop: the icon to show by name, its sign (-1 refused, 1 accepted) and the
/// text.
/// </summary>
public class ShopErrorSetting
{
	public string icon;
	public int status;
	public string message;

	public ShopErrorSetting(string icon, int status, string message)
	{
		this.icon = icon;
		this.status = status;
		this.message = message;
	}
}
