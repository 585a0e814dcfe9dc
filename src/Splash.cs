using System;
using System.Collections;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Splash : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return Application.LoadLevelAsync(1);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
