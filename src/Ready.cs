using System;
using System.Collections;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Ready : MonoBehaviour
{
    public Texture[] immagine;

    public Transform parentepalle;

    private int n;

    public virtual void Start()
    {
        n = 3;
        this.GetComponent<Renderer>().enabled = false;
    }

    public virtual void Update()
    {
        if (Variabili.Stato == 1)
        {
            Variabili.azzeracontatore = true;
            Variabili.Stato = 11;
            StartCoroutine(attendi());
        }

        this.GetComponent<Renderer>().material.mainTexture = immagine[n];
    }

    public virtual IEnumerator attendi()
    {
        this.GetComponent<Renderer>().enabled = true;
        yield return new WaitForSeconds(1);
        n = 2;
        yield return new WaitForSeconds(1);
        n = 1;
        yield return new WaitForSeconds(1);
        n = 0;
        yield return new WaitForSeconds(1);
        Variabili.Stato = 2;
        this.GetComponent<Renderer>().enabled = false;
        n = 3;
    }

    public virtual void Main()
    {
    }
}
