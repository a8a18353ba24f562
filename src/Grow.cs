using UnityEngine;

/// <summary>
/// A crop on the field. The car turns it into road.
/// </summary>
public class Grow : MonoBehaviour, IPool
{
    public int row;
    public int col;
    public int colortype;
    public SquareTypes type;

    public int GetIndex()
    {
        return colortype;
    }
}
