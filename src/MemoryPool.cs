/*
 * Parks IPool objects under one hidden GameObject and returns them by type and index, reparenting
 * them on the way in and out.
 */
using UnityEngine;
using System.Collections.Generic;

public class MemoryPool : MonoBehaviour {
	private static MemoryPool _instance;

	public List<IPool> PoolList = new List<IPool>();
	
	public static MemoryPool instance{
		get{
			if (_instance==null){
				GameObject go=new GameObject("MemoryPool");
				_instance=go.AddComponent<MemoryPool>();
				// Disabling the holder hides every pooled child parented under it.
				go.SetActive(false);
			}
			return _instance;
		}
	}
	
	public static void InMemoryPool(IPool pool) {
		instance.PoolList.Add(pool);
		pool.transform.parent=instance.transform;
	}
	
	public static T OutMemoryPool<T>(int index,Transform parent) where T : IPool {
		for (int i=0;i<instance.PoolList.Count;++i){
			IPool pool = instance.PoolList[i];
			
			if (pool is T) {
				T objPool=(T)pool;
				if (objPool.GetIndex()==index){
					objPool.transform.parent=parent;
					// Returning right after RemoveAt keeps the loop safe; the first match wins,
					// and no match gives default(T).
					instance.PoolList.RemoveAt(i);
					return objPool;
				}
			}
		}	
		return default(T);
	}
}
