/// <summary>
/// Holds a named unlock state; Unlock sets it to true and marks it as initialized.
/// </summary>
public class Unlockable
{
	private string _name;
	private bool _initialized;
	private bool _isUnlocked;

	public Unlockable(string name)
	{
		_name = name;
	}

	private void SetValue(bool value)
	{
		_isUnlocked = value;
		_initialized = true;
	}

	public void Unlock()
	{
		SetValue(true);
	}
}
