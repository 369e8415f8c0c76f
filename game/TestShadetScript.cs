using UnityEngine;

public class TestShadetScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Compiles every loaded shader once at start, so the first use of a shader does not stall
		// a frame.
		Shader.WarmupAllShaders();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
