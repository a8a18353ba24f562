using DG.Tweening;
using UnityEngine;

/// <summary>
/// Pooled road tile that ScreenTouch and ballmove place on painted cells.
/// </summary>
public class Road : MonoBehaviour, IPool
{
    public static Road instance;
    // Start is called before the first frame update

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {   
    }

    // Update is called once per frame
    void Update()
    {

        
    }
    public void deleteRoad()
    {
        MemoryPool.InMemoryPool(this);
    }

    public int GetIndex()
    {
        // Pool key 2 must match the index both callers pass to MemoryPool.OutMemoryPool<Road>, or
        // pooled roads are never reused.
        return 2;
    }
}
