using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Timer : MonoBehaviour
{
    public Texture[] numeri;

    public GameObject t1;

    public GameObject t2;

    public int dec;

    public int uni;

    private int decine;

    private int unita;

    private bool ultimidieci;

    private bool contatore;

    private float starttime;

    private float tempotrascorso;

    public virtual void Start()
    {
        decine = dec;
        unita = uni;
        t1.GetComponent<Renderer>().material.mainTexture = numeri[decine];
        t2.GetComponent<Renderer>().material.mainTexture = numeri[unita];
    }

    public virtual void Update()
    {
        if (Variabili.Stato == 2)
        {
            Variabili.Stato = 21;
            contatore = true;
            decine = dec;
            unita = uni;
            starttime = Time.time;
        }

        if (contatore)
        {
            tempotrascorso = Time.time - starttime;
            if (tempotrascorso > 1f)
            {
                unita -= 1;
                starttime = Time.time;
                if (ultimidieci) this.GetComponent<AudioSource>().Play();
            }

            if (unita < 0)
            {
                unita = 9;
                decine -= 1;
            }

            if (decine < 0)
            {
                decine = 0;
                unita = 0;
                contatore = false;
                Variabili.Stato = 3;
                ultimidieci = false;
                GameObject.Find("Fischio").GetComponent<AudioSource>().Play();
            }

            t1.GetComponent<Renderer>().material.mainTexture = numeri[decine];
            t2.GetComponent<Renderer>().material.mainTexture = numeri[unita];
            if (decine == 0)
            {
                ultimidieci = true;
                t1.GetComponent<Renderer>().material.color = Color.red;
                t2.GetComponent<Renderer>().material.color = Color.red;
            }
            else
            {
                ultimidieci = false;
                t1.GetComponent<Renderer>().material.color = Color.white;
                t2.GetComponent<Renderer>().material.color = Color.white;
            }
        }
    }

    public virtual void Main()
    {
    }
}
