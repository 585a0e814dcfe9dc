using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Variabili : MonoBehaviour
{
    [NonSerialized]
    public static int Stato;

    [NonSerialized]
    public static int Canestri;

    [NonSerialized]
    public static bool azzeracontatore;

    [NonSerialized]
    public static bool aggiornapunteggio;

    public virtual void Main()
    {
    }
}
