using UnityEngine;

/// <summary>
/// An object that MemoryPool can park and hand out again. GetIndex is the pool key.
/// </summary>
public interface IPool
{
    Transform transform { get; }

    int GetIndex();
}
