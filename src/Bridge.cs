/*
 * Drops this object's Rigidbody when a Rearwheel-tagged object leaves contact, spawns a Blast copy
 * at the stored effect position, and later puts the object back where it started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bridge : MonoBehaviour
{
    Vector3 startpos;
    Vector3 effectpos;
    Quaternion startrot;

    public GameObject effect;
    public GameObject Blast;

    void Start()
    {
        startpos = transform.position;
        startrot = transform.rotation;
        // Only the effect's starting position is kept, as the spawn point for each Blast copy,
        // which is destroyed after 1.25 s; the effect object itself stays hidden.
        effectpos = effect.transform.position;

        effect.gameObject.SetActive(false);
    }

    void OnCollisionExit(Collision col)
    {

        if (col.gameObject.tag == "Rearwheel")
        {
            StartCoroutine(waitforblast());
            GameObject eff = Instantiate(Blast, effectpos, Quaternion.identity) as GameObject;
            Destroy(eff, 1.25f);

        }
    }

    /// <summary>
    /// Timeline: 0.1 s after the exit the body falls under gravity, and 6.3 s later (1.3 + 5) it
    /// snaps back to startpos and startrot and turns kinematic again; each exit starts another run.
    /// </summary>
    IEnumerator waitforblast()
    {
        yield return new WaitForSeconds(0.1f);
        GetComponent<Rigidbody>().useGravity = true;
        GetComponent<Rigidbody>().isKinematic = false;


        yield return new WaitForSeconds(1.3f);
        yield return new WaitForSeconds(5);
        transform.position = startpos;
        transform.rotation = startrot;
        GetComponent<Rigidbody>().isKinematic = true;
        GetComponent<Rigidbody>().useGravity = false;

    }

}
