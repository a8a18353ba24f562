/// <summary>
/// Values differ from SquareTypes (TREE is 3 here, 4 there), so casting between them mismatches
/// names.
/// </summary>
public enum Target
{
	GreenGrow = 0,
	YellowGrow = 1,
	XIANRENZHANG = 2,
	TREE = 3,
	ICE = 4,
	SUISHI = 5,
	JINGSHI = 6,
}
