/*
 * Each Escape press moves the options object between two fixed world positions: in the way at (-9,
 * -6, 40) by default and out of the way at (0, 0, -100). inTheWay holds the state that was last
 * applied and defaults to false, so the first press moves the object in. The other menu movers use
 * the same key and logic, so they move together only if they all start with the same flag.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MoveOptionsWithMenu : MonoBehaviour
{
    public bool inTheWay;

    public int outOfTheWayPositionX;

    public int outOfTheWayPositionY;

    public int outOfTheWayPositionZ;

    public int inTheWayPositionX;

    public int inTheWayPositionY;

    public int inTheWayPositionZ;

    public MoveOptionsWithMenu()
    {
        outOfTheWayPositionZ = -100;
        inTheWayPositionX = -9;
        inTheWayPositionY = -6;
        inTheWayPositionZ = 40;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {

        bool isInTheWay = true;
        MoveOptionsWithMenu self = this;
        // The flag flips only on the frame Escape goes down, which gives one toggle per press.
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
        // The position is read and written back once per axis because transform.position returns a
        // copy of the struct.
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
        // The integer coordinates become floats on assignment, so only whole-unit positions are
        // reachable through these fields.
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
