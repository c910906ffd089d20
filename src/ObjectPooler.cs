using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fixed pool of inactive copies of one prefab.
/// </summary>
public class ObjectPooler : MonoBehaviour
{
    public GameObject pooledObject;
    public int pooledAmount = 10;
    List<GameObject> pooledObjects;

    protected virtual void Awake()
    {
        pooledObjects = new List<GameObject>();
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject go = Instantiate(pooledObject);
            go.SetActive(false);
            pooledObjects.Add(go);
        }
    }

    /// <summary>
    /// Returns an inactive copy, or null when all are in use.
    /// </summary>
    public GameObject GetPooledObject()
    {
        foreach (GameObject go in pooledObjects)
        {
            if (!go.activeInHierarchy)
                return go;
        }
        return null;
    }
}
