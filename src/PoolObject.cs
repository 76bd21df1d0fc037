/*
 * One-per-object component, hidden from the Add Component menu, that stores a pool name and pooled
 * state.
 */
using UnityEngine;


[DisallowMultipleComponent]
[AddComponentMenu("")]
public class PoolObject : MonoBehaviour {
    
	public string poolName;
	public bool isPooled;
}
