/*
 * Each Escape press moves the reciprocate object between (13, 11, 20), its in-the-way point, and
 * (0, 0, -100), its out-of-the-way point, using the default values. inTheWay records which point
 * was applied last and starts false. For example, the first press moves the object to (13, 11,
 * 20), and the second moves it to (0, 0, -100). The exit, options and menu movers respond to
 * Escape identically, so they all move on the same press.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MoveReciprocateWithMenu : MonoBehaviour
{
    public bool inTheWay;

    public int outOfTheWayPositionX;

    public int outOfTheWayPositionY;

    public int outOfTheWayPositionZ;

    public int inTheWayPositionX;

    public int inTheWayPositionY;

    public int inTheWayPositionZ;

    public MoveReciprocateWithMenu()
    {
        outOfTheWayPositionZ = -100;
        inTheWayPositionX = 13;
        inTheWayPositionY = 11;
        inTheWayPositionZ = 20;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        bool isInTheWay = true;
        MoveReciprocateWithMenu self = this;
        // GetKeyDown is true only on the frame of the press, so each press gives exactly one
        // switch.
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
        // The object takes the out-of-the-way point axis by axis, and the transform is written
        // back after each axis because Vector3 is a struct.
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
        // The int fields convert to float here, so the in-the-way point can only be set in whole
        // units.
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
