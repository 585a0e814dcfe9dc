using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Bloccarotazione : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var j = Quaternion.LookRotation(Vector3.down, Vector3.forward);
        this.transform.rotation = j;
    }

    public virtual void Main()
    {
    }
}
