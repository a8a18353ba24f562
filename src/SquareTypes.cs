/*
 * Integer codes for square kinds, with NONE as zero.
 */
using UnityEngine;

public enum SquareTypes
{
	NONE = 0,
	EMPTY = 1,
	/// <summary>
	/// Shares value 1 with EMPTY, so the two compare equal.
	/// </summary>
	CUBE = 1,
	ICE = 2,
	GROW = 3,
	CAR = 8,
	TREE = 4,
	JING = 5,
    SUI = 6,
    ZHANG = 7,
    
}
