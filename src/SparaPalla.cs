using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class SparaPalla : MonoBehaviour
{
    public Rigidbody palla;

    public Transform riferimento;

    public Transform parente;

    public GameObject pulsante;

    public int forza;

    private Rigidbody pallainscena;

    private Transform posizione;

    public virtual void Update()
    {
        if (Variabili.Stato == 21)
        {
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit colpo;
                var raggio = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(raggio, out colpo, 100f) && colpo.collider.name == pulsante.name)
                {
                    pallainscena = (Rigidbody) Instantiate(palla, riferimento.localPosition, riferimento.localRotation);
                    pallainscena.transform.Translate(0, -0.21f, 0.37f);
                    pallainscena.transform.parent = parente;
                    pallainscena.AddRelativeForce(0, forza / 1.6f, forza);
                }
            }
        }

        if (Variabili.Stato == 11)
        {
            foreach (Transform figlio in this.transform)
            {
                Destroy(figlio.gameObject);
            }
        }
    }

    public virtual void Main()
    {
    }
}
