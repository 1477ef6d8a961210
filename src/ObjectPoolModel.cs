using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps inactive copies of the prefabs the Add*ToObjectPool commands register, under one pool
/// object, and hands them out by the entry's name. One model per scene; instance is the latest
/// built.
/// </summary>
public class ObjectPoolModel
{
	public static ObjectPoolModel instance;

	private List<ObjectPoolEntry> entries = new List<ObjectPoolEntry>();
	private int entriesBuilt;
	private Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	private Dictionary<string, List<GameObject>> pooledObjects = new Dictionary<string, List<GameObject>>();
	private GameObject poolObject;

	public ObjectPoolModel()
	{
		instance = this;
	}

	public void AddObjectPoolEntry(ObjectPoolEntry entry)
	{
		entries.Add(entry);
		prefabs[entry.name] = entry.Prefab;
	}

	public void BuildObjectPool()
	{
		UpdateObjectPool();
	}

	/// <summary>
	/// Builds the copies of the entries added since the last build.
	/// </summary>
	public void UpdateObjectPool()
	{
		for (; entriesBuilt < entries.Count; entriesBuilt++)
		{
			ObjectPoolEntry entry = entries[entriesBuilt];
			for (int i = 0; i < entry.Count; i++)
			{
				PoolObject(NewObject(entry.Prefab, entry.name), entry.name);
			}
		}
	}

	/// <summary>
	/// An active copy taken out of the pool. When none is free: null if onlyPooled, else a new
	/// copy. Null for a type that has no entry.
	/// </summary>
	public GameObject GetObjectForType(string objectType, bool onlyPooled)
	{
		if (objectType == null || !prefabs.ContainsKey(objectType))
		{
			return null;
		}
		List<GameObject> pooled = Pooled(objectType);
		GameObject copy;
		if (pooled.Count > 0)
		{
			copy = pooled[pooled.Count - 1];
			pooled.RemoveAt(pooled.Count - 1);
			copy.transform.parent = null;
		}
		else if (onlyPooled)
		{
			return null;
		}
		else
		{
			copy = NewObject(prefabs[objectType], objectType);
		}
		copy.SetActive(true);
		return copy;
	}

	/// <summary>
	/// Deactivates the object and puts it back under the given name, or its own name when none is
	/// given.
	/// </summary>
	public void PoolObject(GameObject objectToPool, string name = null)
	{
		if (objectToPool == null)
		{
			return;
		}
		if (poolObject == null)
		{
			poolObject = new GameObject("ObjectPool");
		}
		objectToPool.SetActive(false);
		objectToPool.transform.parent = poolObject.transform;
		List<GameObject> pooled = Pooled(name ?? objectToPool.name);
		if (!pooled.Contains(objectToPool))
		{
			pooled.Add(objectToPool);
		}
	}

	private List<GameObject> Pooled(string objectType)
	{
		List<GameObject> pooled;
		if (!pooledObjects.TryGetValue(objectType, out pooled))
		{
			pooled = new List<GameObject>();
			pooledObjects[objectType] = pooled;
		}
		return pooled;
	}

	private GameObject NewObject(GameObject prefab, string objectType)
	{
		GameObject copy = GameObject.Instantiate(prefab) as GameObject;
		// Named exactly as the entry, so PoolObject without a name finds its list.
		copy.name = objectType;
		return copy;
	}
}
