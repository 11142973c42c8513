/// <summary>
/// Three playable characters, each sold as a shop item whose setting is found by the enum's numeric
/// value in GameSettings.Game_Character_Settings and whose unlock state that setting holds.
/// </summary>
public enum GameCharacter
{
	caveman,
	cavegirl,
	rex
}

public class GameCharacterSetting : ShopItemSetting
{
	public GameCharacter character;

	public GameCharacterSetting(GameCharacter character, string englishName, string frenchName, string englishDescription, string frenchDescription, int cost)
		: base(englishName, frenchName, englishDescription, frenchDescription, cost)
	{
		this.character = character;
	}

	public override string GetKey()
	{
		// Enum ToString gives the value's name, so rex yields "character_rex".
		return "character_" + character;
	}
}

public static class GameCharacterExtension
{
	public static GameCharacterSetting GetSetting(this GameCharacter character)
	{
		return GameSettings.Game_Character_Settings[(int)character];
	}

	public static bool IsUnlocked(this GameCharacter character)
	{
		return character.GetSetting().IsUnlocked();
	}
}
