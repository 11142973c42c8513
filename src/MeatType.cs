/// <summary>
/// Thirteen named meat kinds, numbered 0 to 12 in listed order.
/// </summary>
public enum MeatType
{
	drumstick,
	chicken,
	ribs,
	sausage,
	steak,
	fishsteak,
	ham,
	szechuan,
	wade,
	carl,
	chomper,
	meatball,
	porkchop
}
