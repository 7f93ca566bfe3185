/*
 * Holds a musicOn flag, true by default, and a hit field, but its Start, Update and Main methods
 * are empty.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

[System.Serializable]
public class MenuOptionsSelected : MonoBehaviour
{
    public RaycastHit hit;

    public bool musicOn;

    public MenuOptionsSelected()
    {
        musicOn = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
