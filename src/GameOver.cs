using System;
using System.Collections;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class GameOver : MonoBehaviour
{
    private GameObject riferimento;

    public virtual void Start()
    {
        this.GetComponent<Renderer>().enabled = false;
    }

    public virtual void Update()
    {
        riferimento = GameObject.FindGameObjectWithTag("riferimento");
        if (Variabili.Stato == 3 && riferimento.GetComponent<Renderer>().enabled)
        {
            this.GetComponent<Renderer>().enabled = true;
            StartCoroutine(attendi());
        }
        else
        {
            this.GetComponent<Renderer>().enabled = false;
        }
    }

    public virtual IEnumerator attendi()
    {
        yield return new WaitForSeconds((float) 3);
        Variabili.Stato = 0;
    }

    public virtual void Main()
    {
    }
}
