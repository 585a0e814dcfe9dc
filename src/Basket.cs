using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Basket : MonoBehaviour
{
    public GameObject[] riferimento;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        for (var j = 0; j < riferimento.Length; j++)
        {
            if (riferimento[j].GetComponent<Renderer>().enabled)
            {
                this.transform.position = riferimento[j].transform.position;
                this.transform.rotation = riferimento[j].transform.localRotation;
            }
        }
    }

    public virtual void Main()
    {
    }
}
