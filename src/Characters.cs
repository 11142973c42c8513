/// <summary>
/// Adds each playable character to the shop through GameCharacterSetting.
/// </summary>
public enum GameCharacter
{
	caveman,
	cavegirl,
	rex
}

/// <summary>
/// Shop entry that unlocks one GameCharacter; its pricing and state come from ShopItemSetting.
/// </summary>
public class GameCharacterSetting : ShopItemSetting
{
	public GameCharacter character;
}
