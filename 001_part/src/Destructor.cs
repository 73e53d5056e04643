/*
 * Destroys its GameObject 30 seconds after Unity calls Start on this component.
 */
using System;
using UnityEngine;

[Serializable]
public class Destructor : MonoBehaviour {
    public Destructor() {
    }

    public virtual void Start() { UnityEngine.Object.Destroy(transform.gameObject, 30); }
    public virtual void Main() {
    }
}
