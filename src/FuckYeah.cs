/// <summary>
/// Nineteen named values, numbered 0 to 18 in the order listed.
/// </summary>
public enum FuckYeah
{
	Kaboom,
	Combo,
	Crunch,
	Bang,
	Mega,
	Paf,
	Pufff,
	Ouuchh,
	Tchak,
	Vlan,
	Pow,
	Kick,
	Max_Speed,
	Bim,
	Boom,
	Super,
	Perfect,
	Boing,
	Cash
}
