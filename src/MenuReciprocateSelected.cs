/*
 * A MonoBehaviour whose constructor, Start, Update and Main are all empty, so attaching it does
 * nothing.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

[System.Serializable]
public class MenuReciprocateSelected : MonoBehaviour
{
    public MenuReciprocateSelected()
    {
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
