/*
 * Lays out the next terrain piece when this one first comes into view: a piece is taken from
 * AllArrayHolderScript, placed at or near this object's SpawnPoint child, and activated.
 * PlayerPrefs flags pick the mode, and GenerateSmallPlat builds a chain of five small platforms,
 * then sets SmallPat so the following piece attaches to the chain's last SpawnPoint. OnEnable may
 * also drop one power-up on a coin spawn point. terrainGenerated, cleared in OnDisable, limits
 * generation to once per activation.
 */
using UnityEngine;

public class CreateTerrainScript : MonoBehaviour
{
    AllArrayHolderScript terrainArray;
    GameObject target;

    /// <summary>
    /// Child transform that the next piece is placed from; gaps are subtracted from x, so pieces
    /// advance toward negative x.
    /// </summary>
    Transform spawnPoint;
    public GameObject[] coinSpawnPoint;
    bool terrainGenerated = false;

    PowerUpManager gameManagerPower;

    PlayerScript playerScriptReff;

    float gapRangemin;
    float gapRangeMax;

    Transform DailyChallangeSpawnPoint;
    public GameObject DailyChallangeGO;

    GameObject plat1;
    GameObject plat2;
    GameObject plat3;
    GameObject plat4;

    GameObject targetUpdated;


    Transform sp1;
    Transform sp2;
    Transform sp3;
    Transform sp4;
    Transform sp5;





    void Start()
    {
        terrainArray = GameObject.Find("GameManager").GetComponent<AllArrayHolderScript>();
        spawnPoint = transform.FindChild("SpawnPoint");
        gameManagerPower = GameObject.Find("GameManager").GetComponent<PowerUpManager>();
        playerScriptReff = GameObject.Find("PlayerGB").GetComponent<PlayerScript>();
        DailyChallangeSpawnPoint = transform.FindChild("DailyChallangePosition");
    }

    void OnBecameVisible()
    {

        if (terrainGenerated == false)
        {
            // Horizontal gap range in units; the float Random.Range(7, 9) gives any gap from 7 to
            // 9.
            gapRangemin = 7;
            gapRangeMax = 9;


            // Flags are tested in this order, so GenerateSmallPlat takes priority over the
            // tutorial and rope modes.
            if (PlayerPrefs.GetInt("GenerateSmallPlat") == 1)
            {
                target = terrainArray.SelectTerrain(9, 10);
            }
            else if (PlayerPrefs.GetInt("TutorailScene") == 1)
            {
                target = terrainArray.SelectTerrain(0, 9);
            }
            else if (PlayerPrefs.GetInt("RopeInTutorial") == 1)
            {
                target = terrainArray.SelectTerrain(0, 1);
                // Moving the flag to 2 stops this branch from repeating; GenerateEnemyScript sets
                // it back to 1 at tutorial step 3.
                PlayerPrefs.SetInt("RopeInTutorial", 2);
            }
            else
            {
                target = terrainArray.SelectTerrain(2, 5);
            }

            if (target.name.Equals("SmallPlatPatrn") && PlayerPrefs.GetInt("GenerateSmallPlat") == 1)
            {
                // Clearing the flag first keeps the next visible piece from starting another
                // chain.
                PlayerPrefs.SetInt("GenerateSmallPlat", 0);
                target.transform.position = spawnPoint.transform.position;
                // Each chained piece sits 7 to 9 units left of the previous spawn spot and shifts
                // vertically by the int overload of Random.Range, so by -6 to 5.
                target.transform.position = new Vector3(target.transform.position.x - Random.Range(gapRangemin, gapRangeMax), target.transform.position.y + Random.Range(-6, 6), 0);
                target.SetActiveRecursively(true);

                plat1 = terrainArray.SelectTerrain(10, 11);
                plat1.SetActiveRecursively(true);


                // Each platform is placed from the SpawnPoint of the one before it, so these four
                // steps must run in this order.
                sp1 = target.transform.FindChild("SpawnPoint").transform;

               
                plat1.transform.position = new Vector3(sp1.position.x - Random.Range(gapRangemin, gapRangeMax), sp1.position.y + Random.Range(-6, 6), 0);

                plat2 = terrainArray.SelectTerrain(11, 12);
                plat2.SetActiveRecursively(true);


                sp2 = plat1.transform.FindChild("SpawnPoint").transform;

                
                plat2.transform.position = new Vector3(sp2.position.x - Random.Range(gapRangemin, gapRangeMax), sp2.position.y + Random.Range(-6, 6), 0);

                plat3 = terrainArray.SelectTerrain(12, 13);
                plat3.SetActiveRecursively(true);

                sp3 = plat2.transform.FindChild("SpawnPoint").transform;

                
                plat3.transform.position = new Vector3(sp3.position.x - Random.Range(gapRangemin, gapRangeMax), sp3.position.y + Random.Range(-6, 6), 0);

                plat4 = terrainArray.SelectTerrain(13, 14);
                plat4.SetActiveRecursively(true);

                sp4 = plat3.transform.FindChild("SpawnPoint").transform;

               
                plat4.transform.position = new Vector3(sp4.position.x - Random.Range(gapRangemin, gapRangeMax), sp4.position.y + Random.Range(-6, 6), 0);

                // The chain's end is stored in the shared holder, and SmallPat tells the next
                // piece to start there instead of at its own SpawnPoint.
                terrainArray.spawnPoint = plat4.transform.FindChild("SpawnPoint").transform;
                PlayerPrefs.SetInt("SmallPat",1);

             

            }
            else if (PlayerPrefs.GetInt("SmallPat") == 1)
            {
                PlayerPrefs.SetInt("SmallPat", 0);
                // No gap is added here, so the piece sits exactly at the stored chain end.
                target.transform.position = terrainArray.spawnPoint.transform.position;
                target.SetActiveRecursively(true);
            }
            else
            {
                target.transform.position = spawnPoint.transform.position;

                // The daily challenge marker is moved only once: clearing DailyChallangeText stops
                // later pieces from moving it, and rope platforms never take it.
                if (PlayerPrefs.GetInt("DailyChallangeCompletValue") == 0 && PlayerPrefs.GetInt("TutorailScene") == 1 && PlayerPrefs.GetInt("DailyChallangeText") == 1 && !gameObject.name.Equals("RopePlatform"))
                {
                    DailyChallangeGO.transform.position = DailyChallangeSpawnPoint.position;
                    PlayerPrefs.SetInt("DailyChallangeText", 0);
                }


                if (PlayerPrefs.GetInt("TutorailScene") == 1)
                {
                    // Random gaps are used only when TutorailScene is 1; otherwise the piece keeps
                    // the spawn point's x and y with z set to 0.
                    target.transform.position = new Vector3(target.transform.position.x - Random.Range(gapRangemin, gapRangeMax), target.transform.position.y + Random.Range(-6, 6), 0);
                }
                else
                {
                    target.transform.position = new Vector3(target.transform.position.x, target.transform.position.y , 0);

                }

                // When a slope follows its inverse partner, this piece's boost trigger is turned
                // off and the gap is dropped so both meet at the spawn point.
                if (terrainArray.PreviousTerrain.Equals("SlopeWithLargeNewInverseGo") && target.name.Equals("SlopeWithLargeNewGo"))
                {  
                    transform.FindChild("BoostTrigerGo").gameObject.active = false;
                    target.transform.position = new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y , 0);
                }

                if (terrainArray.PreviousTerrain.Equals("SlopeWithLargeNewInverseGoThree") && target.name.Equals("SlopeWithLargeNewGoThree"))
                {
                    transform.FindChild("BoostTrigerGo").gameObject.active = false;
                    target.transform.position = new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y , 0);
                }
                target.SetActiveRecursively(true);
                
            }

          

            terrainGenerated = true;
        }

    }
    /// <summary>
    /// Lookups are repeated here because Unity calls OnEnable before Start on first activation,
    /// when the Start references are not yet set.
    /// </summary>
    void OnEnable()
    {
        terrainArray = GameObject.Find("GameManager").GetComponent<AllArrayHolderScript>();

        gameManagerPower = GameObject.Find("GameManager").GetComponent<PowerUpManager>();

        
    

        // A power-up is placed only when the manager requests one, and never during the
        // small-platform chain or on a rope platform.
        if (gameManagerPower.generatePower == true && PlayerPrefs.GetInt("GenerateSmallPlat") == 0 &&  !gameObject.name.Equals("RopePlatform"))
        {
            GameObject tempPowerObject;
          
            tempPowerObject = terrainArray.SelectPowerUp();
            gameManagerPower.SelectedPowerName = tempPowerObject.name;

            // The int overload excludes 3, giving 0, 1 or 2, so coinSpawnPoint needs at least
            // three entries.
            int i = Random.Range(0, 3);

            tempPowerObject.transform.position = coinSpawnPoint[i].transform.position;

            if (tempPowerObject.name.Equals("CoinBag"))
            {


                // CoinBag is lifted 12 units above the chosen spawn point.
                tempPowerObject.transform.position = new Vector3(tempPowerObject.transform.position.x, tempPowerObject.transform.position.y + 12.0f, tempPowerObject.transform.position.z);

            }
        
            tempPowerObject.SetActiveRecursively(true);
            // Clearing the request means only one terrain piece answers it.
            gameManagerPower.generatePower = false;
        }

    }

    void OnDisable()
    {
        // Reset so that a piece reactivated later lays out its successor again.
        terrainGenerated = false;
    }

   

}
