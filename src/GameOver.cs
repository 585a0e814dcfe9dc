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

    private bool inattesa;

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
            if (!inattesa) StartCoroutine(attendi());
        }
        else
        {
            this.GetComponent<Renderer>().enabled = false;
        }
    }

    public virtual IEnumerator attendi()
    {
        inattesa = true;
        yield return new WaitForSeconds(3);
        Variabili.Stato = 0;
        inattesa = false;
    }

    public virtual void Main()
    {
    }
}
