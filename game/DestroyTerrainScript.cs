/*
 * Turns off the parent piece and all its children when this object leaves view, but only during
 * the GameStart state.
 */
using UnityEngine;

public class DestroyTerrainScript : MonoBehaviour {
    GameState gamestate;

    void Start()
    {
        gamestate = GameObject.Find("GameManager").GetComponent<GameState>();
    }

    void OnBecameInvisible()
    {

        if (transform.parent.gameObject.active && gamestate.gameStateObj == GameState.GameStateEnum.GameStart)
        {
           
            transform.parent.gameObject.SetActiveRecursively(false);

        }
     
    }
}
