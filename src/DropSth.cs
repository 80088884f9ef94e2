/*
 * Spins a pickup placed by DropMode. After a 0.5-second delay from each drop, it reports the first
 * player-layer collision to its DropMode and then hides itself until it is dropped again.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Unity;

public class DropSth : MonoBehaviour {
    private const int PlayerLayer = 8;
    /// <summary>
    /// False from drop until clock finishes and again after a hit, so a pickup counts at most once
    /// per drop.
    /// </summary>
    private bool canBeHit = false;
    private DropMode _dropMode = null;
    private DropMode.P p;
    public float Rotate_Speed=200f;
    public void init(DropMode dm)
    {
        _dropMode=dm;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (canBeHit)
        {
            if (other.gameObject.layer == PlayerLayer)
            {
                // Passes back the stored point so DropMode can free it for later drops.
                _dropMode.hit(this.gameObject,p);
                canBeHit = false;
                this.gameObject.SetActiveRecursively(false);
            }
        }
    }

    public void drop(DropMode.P p,float z)
    {
        canBeHit = false;
        this.gameObject.SetActiveRecursively(true);
        StartCoroutine(clock());
        transform.position = new Vector3(p.x, p.y, z);
        this.p = p;
    }

    /// <summary>
    ///倒计时
    /// </summary>
    /// <returns></returns>
    IEnumerator clock()
    {
        yield return new WaitForSeconds(0.5f);
        canBeHit = true;
    }

    public void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * Rotate_Speed);
    }
}
