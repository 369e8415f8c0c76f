using UnityEngine;

[System.Serializable]
public class Camera_script : UnityEngine.MonoBehaviour
{
    public Camera_script()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Moves 0.1 units per frame along local x, so pace follows frame rate.
        this.transform.Translate(0.1f, 0f, 0f);
    }

    public virtual void Main()
    {
    }
}
