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
            var j = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit k = default(RaycastHit);
            if (Physics.Raycast(j, out k, 500) && k.collider.name == this.gameObject.name)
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
