/*
 * On a left click whose ray from the main camera hits this object within distanceToImage units,
 * moves the object to a random x and a random y inside the boundary fields, keeps its z, and logs
 * the new x and y.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class DropletCycle : MonoBehaviour
{
    public GameObject particle;

    public GameObject checkTarget;

    public RaycastHit hit;

    public int upBoundary;

    public int downBoundary;

    public int leftBoundary;

    public int rightBoundary;

    public int distanceToImage;

    public DropletCycle()
    {
        upBoundary = 85;
        downBoundary = -85;
        leftBoundary = -175;
        rightBoundary = 175;
        distanceToImage = 200;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // All three conditions must hold, so a click that hits another collider first leaves this
        // object where it is.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, distanceToImage) && hit.transform == base.transform)
        {
            // The integer form of Random.Range excludes its upper bound, so with the defaults x
            // falls in -175 to 174 and y in -85 to 84.
            int randomHorizontal = Random.Range(leftBoundary, rightBoundary);
            Vector3 position = base.transform.position;
            position.x = randomHorizontal;

            base.transform.position = position;
            int randomVertical = Random.Range(downBoundary, upBoundary);

            Vector3 verPosition = base.transform.position;
            verPosition.y = randomVertical;
            base.transform.position = verPosition;

            Debug.Log(base.transform.position.x);
            Debug.Log(base.transform.position.y);
        }
    }

    public virtual void Main()
    {
    }
}
