/*
 * Places obstacles from ObstacleEntryScript's pool at marker objects named PosFirst, PosSec or
 * PosThree, using the marker's first child as the spawn spot. After the tutorial (TutorailScene
 * 1), the index range depends on the marker name and the root terrain's name, and
 * oneObstacleCreation limits each marker to one obstacle until it leaves view. During the tutorial
 * (TutorailScene 0) only PosSec markers act: each visit advances ObstacleEntryScript.Counter one
 * step and places a fixed obstacle plus a new emptyCollider copy, and step 6 pauses the game. Both
 * paths wait for PlaceObstacle.
 */
using UnityEngine;

public class GenerateEnemyScript : MonoBehaviour
{
    ObstacleEntryScript obstacleEntryScript;
    Transform mySpawnPoint;
    GameObject selectObstacle;
    bool oneObstacleCreation = false;
    public GameObject emptyCollider;


    GameObject ropyFlyGO;


    void Start()
    {
        obstacleEntryScript = GameObject.Find("GameManager").GetComponent<ObstacleEntryScript>();
        mySpawnPoint = transform.GetChild(0).transform;
    }

    void OnBecameVisible()
    {

        // Refreshed on every view so the spawn spot always matches the current first child.
        mySpawnPoint = transform.GetChild(0).transform;
        if (obstacleEntryScript.PlaceObstacle && oneObstacleCreation == false && PlayerPrefs.GetInt("TutorailScene") == 1)
        {
            switch (gameObject.name)
            {
                case "PosFirst":
                    if (gameObject.transform.root.name.Equals("BridgePlatForm"))
                    {
                        // SelectEnemy uses the int Random.Range, so (14, 18) picks an inactive
                        // entry from indices 14 to 17.
                        selectObstacle = obstacleEntryScript.SelectEnemy(14, 18);
                    }
                    else if (gameObject.transform.root.name.Equals("RopePlatform"))
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(20, 28);
                    }
                    else
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(2, 10);
                    }
                    break;
                case "PosSec":
                    if (gameObject.transform.root.name.Equals("BridgePlatForm"))
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(14, 18);
                    }
                    else if (gameObject.transform.root.name.Equals("RopePlatform"))
                    {
                       selectObstacle = obstacleEntryScript.SelectEnemy(20, 28);

                       // Rope platforms also get index 28, the only value (28, 29) can give,
                       // placed 150 units left of and 20 above the spawn spot.
                       ropyFlyGO = obstacleEntryScript.SelectEnemy(28,29);
                       ropyFlyGO.transform.position = new Vector3(mySpawnPoint.transform.position.x - 150, mySpawnPoint.transform.position.y + 20, mySpawnPoint.transform.position.z);
                       ropyFlyGO.SetActiveRecursively(true);

                    }
                    else
                    {
                        // Ordinary terrain at this marker draws from the full range 0 to 17.
                        selectObstacle = obstacleEntryScript.SelectEnemy(0, 18);
                    }
                    break;
                case "PosThree":
                    // The three large merged root pieces draw from indices 14 to 19 at this
                    // marker.
                    if (gameObject.transform.root.name.Equals("LargeMeargeGoNew") || gameObject.transform.root.name.Equals("LargeMeargeGoFive") || gameObject.transform.root.name.Equals("LargeMeargeGoFour"))
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(14, 20);
                    }
                    else if (gameObject.transform.root.name.Equals("BridgePlatForm"))
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(14, 18);
                    }
                    else if (gameObject.transform.root.name.Equals("RopePlatform"))
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(20, 28);
                    }
                    else
                    {
                        selectObstacle = obstacleEntryScript.SelectEnemy(2, 10);
                    }
                    break;
            }
            // If the marker name matches no case, selectObstacle still holds the value from an
            // earlier call.
            selectObstacle.transform.position = mySpawnPoint.transform.position;
            // These four obstacles are tilted about z to follow a slope: +16.65735 degrees at a
            // PosThreeTerrain spot and -16.65735 at PosFirstTerrain; other obstacles and spots
            // keep their rotation.
            if (selectObstacle.gameObject.name.Equals("barricade_new") || selectObstacle.gameObject.name.Equals("barricade_small") || selectObstacle.gameObject.name.Equals("TanTanObst") || selectObstacle.gameObject.name.Equals("FireAnimGO"))
            {
                if (mySpawnPoint.name.Equals("PosThreeTerrain"))
                {
                    selectObstacle.transform.eulerAngles = new Vector3(0, 0, 16.65735f);
                }

            }
            if (selectObstacle.gameObject.name.Equals("barricade_new") || selectObstacle.gameObject.name.Equals("barricade_small") || selectObstacle.gameObject.name.Equals("TanTanObst") || selectObstacle.gameObject.name.Equals("FireAnimGO"))
            {
                if (mySpawnPoint.name.Equals("PosFirstTerrain"))
                {
                    selectObstacle.transform.eulerAngles = new Vector3(0, 0, -16.65735f);
                }

            }

            selectObstacle.SetActiveRecursively(true);
            // Blocks repeats until OnBecameInvisible clears it.
            oneObstacleCreation = true;
        }
        else if (PlayerPrefs.GetInt("TutorailScene") == 0)
        {
            // Tutorial sequence: each step instantiates an emptyCollider 100 units right of the
            // spawn spot, sets the next Counter value and takes one fixed index, such as index 6
            // at step 1.
            if (gameObject.name.Equals("PosSec") && obstacleEntryScript.PlaceObstacle)
            {
                if (obstacleEntryScript.Counter == 1)
                {
                    Instantiate(emptyCollider, new Vector3(mySpawnPoint.position.x + 100, mySpawnPoint.position.y, mySpawnPoint.position.z), Quaternion.identity);
                    obstacleEntryScript.Counter = 2;
                    selectObstacle = obstacleEntryScript.SelectEnemy(6, 7);
                }
                else if (obstacleEntryScript.Counter == 2)
                {
                    // The Counter setter reacts only to 7 and 8, so setting it before the collider
                    // is created changes nothing at this step.
                    obstacleEntryScript.Counter = 3;
                    Instantiate(emptyCollider, new Vector3(mySpawnPoint.position.x + 100, mySpawnPoint.position.y, mySpawnPoint.position.z), Quaternion.identity);
                    selectObstacle = obstacleEntryScript.SelectEnemy(3, 4);

                }
                else if (obstacleEntryScript.Counter == 3)
                {
                    Instantiate(emptyCollider, new Vector3(mySpawnPoint.position.x + 100, mySpawnPoint.position.y, mySpawnPoint.position.z), Quaternion.identity);
                    obstacleEntryScript.Counter = 4;

                    selectObstacle = obstacleEntryScript.SelectEnemy(4, 5);
                    // Step 3 also sets RopeInTutorial, which makes CreateTerrainScript pick from
                    // its rope range (0, 1) for the next piece.
                    PlayerPrefs.SetInt("RopeInTutorial", 1);
                }
                else if (obstacleEntryScript.Counter == 4)
                {
                    Instantiate(emptyCollider, new Vector3(mySpawnPoint.position.x + 100, mySpawnPoint.position.y, mySpawnPoint.position.z), Quaternion.identity);
                    obstacleEntryScript.Counter = 5;
                    selectObstacle = obstacleEntryScript.SelectEnemy(11, 12);

                }
                else if (obstacleEntryScript.Counter == 5)
                {
                    Instantiate(emptyCollider, new Vector3(mySpawnPoint.position.x + 100, mySpawnPoint.position.y, mySpawnPoint.position.z), Quaternion.identity);
                    obstacleEntryScript.Counter = 6;
                    selectObstacle = obstacleEntryScript.SelectEnemy(20, 21);
                }
                else if (obstacleEntryScript.Counter == 6)
                {
                    obstacleEntryScript.Counter = 7;
                    // Step 6 selects nothing: it freezes time, setting Counter to 7 shows the
                    // special power-up hint, and EnableSpacilPower 1 skips the placement below.
                    Time.timeScale = 0;
                    PlayerPrefs.SetInt("EnableSpacilPower", 1);
                }
                
               

                // Placement runs only while EnableSpacilPower is 0, so once step 6 has set it,
                // this script places no more tutorial obstacles.
                if (PlayerPrefs.GetInt("EnableSpacilPower") == 0)
                {
                    selectObstacle.transform.position = mySpawnPoint.position;
                    selectObstacle.SetActiveRecursively(true);
                }

                


            }

        }
    }

    void OnBecameInvisible()
    {
        // Lets the marker place a new obstacle the next time it comes into view.
        oneObstacleCreation = false;
    }
}
