using UnityEngine;

/// <summary>
/// Pooled wall block that LevelManager places on cube-like cells.
/// </summary>
public class Cube : MonoBehaviour, IPool
{
    public int row;
    public int col;
    public SquareTypes type;

    public void deleteCube()
    {
        MemoryPool.InMemoryPool(this);
    }

    public int GetIndex()
    {
        // Pool key 1 is the index LevelManager draws cubes with.
        return 1;
    }
}
