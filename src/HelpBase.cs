using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class HelpBase : MonoBehaviour
{
    public GameObject HelpPannello;

    [NonSerialized]
    public static bool HelpPannelloInScena;

    private GameObject riferimento;

    public virtual void Update()
    {
        riferimento = GameObject.FindGameObjectWithTag("riferimento");
        if (!riferimento.GetComponent<Renderer>().enabled)
        {
            this.GetComponent<Renderer>().enabled = true;
            if (Input.GetMouseButtonDown(0) && !HelpPannelloInScena && Variabili.Stato == 0)
            {
                this.HelpPannello.GetComponent<Animation>().Play("helpin");
                HelpPannelloInScena = true;
            }
        }
        else
        {
            this.GetComponent<Renderer>().enabled = false;
            if (HelpPannelloInScena)
            {
                this.HelpPannello.GetComponent<Animation>().Play("helpout");
                HelpPannelloInScena = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
