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
        this.transform.rotation = Quaternion.LookRotation(Vector3.down, Vector3.forward);
    }

    public virtual void Main()
    {
    }
}
