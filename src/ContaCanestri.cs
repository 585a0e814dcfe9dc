using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class ContaCanestri : MonoBehaviour
{
    public Texture[] numeri;

    public GameObject p1;

    public GameObject p2;

    public GameObject p3;

    private int centinaia;

    private int decine;

    private int unita;

    public virtual void Start()
    {
        p1.GetComponent<Renderer>().material.mainTexture = numeri[0];
        p2.GetComponent<Renderer>().material.mainTexture = numeri[0];
        p3.GetComponent<Renderer>().material.mainTexture = numeri[0];
    }

    public virtual void Update()
    {
        if (Variabili.azzeracontatore)
        {
            Variabili.azzeracontatore = false;
            centinaia = 0;
            decine = 0;
            unita = 0;
            p1.GetComponent<Renderer>().material.mainTexture = numeri[centinaia];
            p2.GetComponent<Renderer>().material.mainTexture = numeri[decine];
            p3.GetComponent<Renderer>().material.mainTexture = numeri[unita];
        }

        if (Variabili.aggiornapunteggio)
        {
            Variabili.aggiornapunteggio = false;
            unita += 2;
            if (unita > 9)
            {
                unita = 0;
                decine++;
                if (decine > 9)
                {
                    decine = 0;
                    centinaia++;
                }
            }

            p1.GetComponent<Renderer>().material.mainTexture = numeri[centinaia];
            p2.GetComponent<Renderer>().material.mainTexture = numeri[decine];
            p3.GetComponent<Renderer>().material.mainTexture = numeri[unita];
        }
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision.name == "Palla(Clone)")
        {
            Variabili.Canestri += 1;
            Variabili.aggiornapunteggio = true;
        }
    }

    public virtual void Main()
    {
    }
}
