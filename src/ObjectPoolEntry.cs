/*
 * Pool setup entry: a prefab, its name and a count.
 */
using UnityEngine;

public struct ObjectPoolEntry 
{
	public GameObject Prefab;
	public string name;
    public int Count;
}
