using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Play : MonoBehaviour
{
    public GameObject riferimento;

    public virtual void Start()
    {
        this.GetComponent<Renderer>().enabled = false;
    }

    public virtual void Update()
    {
        if (Variabili.Stato == 0 && riferimento.GetComponent<Renderer>().enabled)
        {
            this.GetComponent<Renderer>().enabled = true;
            if (Input.GetMouseButtonDown(0))
            {
                Variabili.Stato = 1;
            }
        }
        else
        {
            this.GetComponent<Renderer>().enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
