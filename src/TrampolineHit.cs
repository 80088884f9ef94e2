using UnityEngine;

/// <summary>
/// The trampoline's cells: TrampolineCellTrigger reports the cell touched and how far the drawn
/// line pushes it down; each cell's surface follows.
/// </summary>
public class TrampolineHit : MonoBehaviour
{
    public Transform[] cells;
    public int hitNumber = -1;

    public void hit(int number)
    {
        hitNumber = number;
    }

    public void setPosition(int number, float d)
    {
        if (cells != null && number < cells.Length)
        {
            Vector3 p = cells[number].localPosition;
            cells[number].localPosition = new Vector3(p.x, -d, p.z);
        }
    }
}
