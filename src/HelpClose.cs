using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class HelpClose : MonoBehaviour
{
    private Vector3 scala;

    private bool colpito;

    public virtual void Start()
    {
        scala = this.transform.localScale;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
        {
            var raggio = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit colpo;
            if (Physics.Raycast(raggio, out colpo, 500) && colpo.collider.name == this.gameObject.name)
            {
                colpito = true;
                this.transform.localScale = scala * 1.1f;
            }
            else
            {
                colpito = false;
                this.transform.localScale = scala;
            }
        }

        if (Input.GetMouseButtonUp(0) && colpito)
        {
            GameObject.Find("HelpPannello").GetComponent<Animation>().Play("helpout");
            HelpBase.HelpPannelloInScena = false;
            colpito = false;
        }
    }

    public virtual void Main()
    {
    }
}
