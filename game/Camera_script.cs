/*
 * Slides the attached object along its own x axis every frame.
 */
using UnityEngine;

public class Camera_script : MonoBehaviour
{
    void Start()
    {
    }
    
    void Update()
    {
        // Not scaled by frame time, so faster frame rates move it faster.
        transform.Translate(0.1f, 0f, 0f);
    }
}
