/*
 * Each Escape press moves this object between two fixed world positions: the in-the-way point,
 * (12, -14, 20) by default, and the out-of-the-way point, (0, 0, -100) by default. inTheWay
 * records which point was applied last and defaults to false, so the first Escape moves the object
 * in. The menu, options and reciprocate movers react to the same key in the same way, so they stay
 * in step only if their inTheWay values start equal.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MoveExitWithMenu : MonoBehaviour
{
    public bool inTheWay;

    public int outOfTheWayPositionX;

    public int outOfTheWayPositionY;

    public int outOfTheWayPositionZ;

    public int inTheWayPositionX;

    public int inTheWayPositionY;

    public int inTheWayPositionZ;

    public MoveExitWithMenu()
    {
        outOfTheWayPositionZ = -100;
        inTheWayPositionX = 12;
        inTheWayPositionY = -14;
        inTheWayPositionZ = 20;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // isInTheWay is always true, so the test below only checks whether inTheWay is set.
        bool isInTheWay = true;
        MoveExitWithMenu self = this;
        // GetKeyDown is true only on the frame the key goes down, so holding Escape toggles once.
        if (Input.GetKeyDown(KeyCode.Escape))
            if (inTheWay == isInTheWay)
            {
                self.GetOutOfTheWay();
                inTheWay = false;
            }
            else
            {
                self.GetInTheWay();
                inTheWay = true;
            }
    }

    private void GetOutOfTheWay()
    {
        var outOfTheWayX = outOfTheWayPositionX;
        // Each axis is written through a copy of the position, because Vector3 is a struct and a
        // component of the property cannot be assigned directly.
        Vector3 pos = base.transform.position;
        pos.x = outOfTheWayX;
        base.transform.position = pos;

        int outOfTheWayY = outOfTheWayPositionY;
        Vector3 pos2 = base.transform.position;
        pos2.y = outOfTheWayY;
        base.transform.position = pos2;

        int outOfTheWayZ = outOfTheWayPositionZ;
        Vector3 pos3 = base.transform.position;
        pos3.z = outOfTheWayZ;
        base.transform.position = pos3;
    }

    private void GetInTheWay()
    {
        var inTheWayX = inTheWayPositionX;
        Vector3 pos = base.transform.position;
        pos.x = inTheWayX;
        base.transform.position = pos;

        int inTheWayY = inTheWayPositionY;
        Vector3 pos2 = base.transform.position;
        pos2.y = inTheWayY;
        base.transform.position = pos2;

        int inTheWayZ = inTheWayPositionZ;
        Vector3 pos3 = base.transform.position;
        pos3.z = inTheWayZ;
        base.transform.position = pos3;
    }

    public virtual void Main()
    {
    }
}
