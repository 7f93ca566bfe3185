/*
 * Each Escape press moves the menu object between a visible point, (-5, 0, 50) by default, and a
 * hidden point, (0, 0, -100) by default. inTheWay holds the last point applied. Because it
 * defaults to false, the first press brings the menu in and the second sends it back. The exit,
 * options and reciprocate movers toggle on the same key, so they move with the menu as long as
 * their flags match its flag.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MoveMenuInAndOut : MonoBehaviour
{
    public bool inTheWay;

    public int outOfTheWayPositionX;

    public int outOfTheWayPositionY;

    public int outOfTheWayPositionZ;

    public int inTheWayPositionX;

    public int inTheWayPositionY;

    public int inTheWayPositionZ;

    public MoveMenuInAndOut()
    {
        outOfTheWayPositionZ = -100;
        inTheWayPositionX = -5;
        inTheWayPositionZ = 50;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        bool isInTheWay = true;
        MoveMenuInAndOut self = this;
        // Holding the key does not repeat the toggle, because GetKeyDown fires only on the frame
        // of the press.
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
        // The int fields are converted to float here, so these positions can only be whole units.
        var outOfTheWayX = outOfTheWayPositionX;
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

    /// <summary>
    /// Sets x, then y, then z, writing back the transform after each axis. For example, from (3, 4,
    /// -100) it passes through (-5, 4, -100) and (-5, 0, -100) before ending at (-5, 0, 50).
    /// </summary>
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
