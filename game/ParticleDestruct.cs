/*
 * Its Destroy method deactivates the parent object instead of destroying anything.
 */
using UnityEngine;

public class ParticleDestruct : MonoBehaviour {

    GameObject particleHolder;

    void Destroy()
    {
        particleHolder = transform.parent.gameObject;
        particleHolder.SetActive(false);
    }

}
