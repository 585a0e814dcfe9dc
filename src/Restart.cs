using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Restart : MonoBehaviour
{
    private string testo;

    public Restart()
    {
        testo = "Play";
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2, 100, 20), testo))
        {
            if (Variabili.Stato == 0)
            {
                testo = "Ready";
                Variabili.Stato = 1;
            }

            if (Variabili.Stato == 3)
            {
                testo = "Play";
                Variabili.Stato = 0;
            }
        }

        if (Variabili.Stato == 3) testo = "Finito";
    }

    public virtual void Main()
    {
    }
}
