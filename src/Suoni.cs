using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

[Serializable]
public class Suoni : MonoBehaviour
{
    public AudioClip audioterreno;

    public AudioClip audiocontatore;

    public AudioClip audiocanestro;

    public AudioClip audiorete;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision Bam)
    {
        if (Bam.collider.gameObject.tag == "pavimento")
        {
            this.GetComponent<AudioSource>().clip = audioterreno;
            this.GetComponent<AudioSource>().volume = Bam.relativeVelocity.magnitude * 0.1f;
            this.GetComponent<AudioSource>().Play();
        }

        if (Bam.collider.gameObject.name == "Canestro")
        {
            this.GetComponent<AudioSource>().clip = audiocanestro;
            this.GetComponent<AudioSource>().volume = Bam.relativeVelocity.magnitude * 0.1f;
            this.GetComponent<AudioSource>().Play();
        }

        if (Bam.collider.gameObject.name == "Attack rete")
        {
            this.GetComponent<AudioSource>().clip = audiorete;
            this.GetComponent<AudioSource>().volume = Bam.relativeVelocity.magnitude * 0.1f;
            this.GetComponent<AudioSource>().Play();
        }
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision.name == "Contatore")
        {
            this.GetComponent<AudioSource>().clip = audiocontatore;
            this.GetComponent<AudioSource>().Play();
        }
    }

    public virtual void Main()
    {
    }
}
