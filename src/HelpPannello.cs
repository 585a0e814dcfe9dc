using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class HelpPannello : MonoBehaviour
{
    public bool colpito;

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            var raggio = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit colpo;
            if (Physics.Raycast(raggio, out colpo, 500) && colpo.collider.name == this.gameObject.name)
            {
                colpito = true;
            }
            else
            {
                colpito = false;
            }
        }

        if (Input.GetMouseButtonUp(0) && colpito)
        {
            colpito = false;
            Application.OpenURL("http://www.pixelforge.example/mobilegaming/ar-games/ar-games-marker");
        }
    }

    public virtual void Main()
    {
    }
}
