using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PoolManager : MonoBehaviour {

	public GameObject[] prefabs;
	public int poolSize = 5;
	static Dictionary<string, List<GameObject>> pools = new Dictionary<string, List<GameObject>>();

	// Fills the pool: poolSize inactive copies of each prefab, kept under the prefab's name.
	public void Awake ()
	{
		pools.Clear();
		foreach(GameObject prefab in prefabs){
			List<GameObject> copies = new List<GameObject>();
			for(int i = 0; i < poolSize; i++){
				GameObject copy = (GameObject)Instantiate(prefab, prefab.transform.position, prefab.transform.rotation);
				copy.active = false;
				copies.Add(copy);
			}
			pools[prefab.name] = copies;
		}
	}

	// An inactive copy of the named prefab, made active; null when every copy is in use.
	static public GameObject Spawn (string prefabName)
	{
		foreach(GameObject copy in pools[prefabName]){
			if(!copy.active){
				copy.active = true;
				return copy;
			}
		}
		return null;
	}

	static public void Despawn (GameObject copy)
	{
		copy.active = false;
	}
}
