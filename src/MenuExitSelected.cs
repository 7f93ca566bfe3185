/*
 * Quits the application when a left click's ray from the main camera hits this object's collider
 * within distanceToImage units, which is 200 by default.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

[System.Serializable]
public class MenuExitSelected : MonoBehaviour
{
    public RaycastHit hit;

    public int distanceToImage;

    public MenuExitSelected()
    {
        distanceToImage = 200;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Application.Quit does nothing while running in the editor.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, distanceToImage) && hit.transform == base.transform)
            Application.Quit();
    }

    public virtual void Main()
    {
    }
}
