/*
 * Builds an endless upward course for a player object found as "Domo". Each frame the spawner sits
 * 15 units above that object, and whenever it climbs more than 2 units past LastCloudPosition it
 * lays one step of content there. A step runs SpawnGems, SpawnPlatforms and SpawnClouds in that
 * order, and the first two read and advance the shared LastCloudPosition, so a gem row can use up
 * the step and make the platform check fail. The platform mix is chosen by height band and by
 * which Level_0N scene object exists; CloudPairTimer spaces out hazard sets, and
 * LastCloud/PreviousCloud keep a two-deep history that limits repeats. Main must assign Domo
 * before Start dereferences it.
 */
using UnityEngine;

[System.Serializable]
public class CloudSpawnerScript : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Main; it also supplies the height the spawner follows in Update.
    /// </summary>
    private GameObject Domo;
    private DomoScript TheDomoScript;
    public GameObject Cloud;
    /// <summary>
    /// Overwritten in SpawnGems on every coin row above height 200 (EmptyCloud up to 600,
    /// CrumbleCloud above), so a value set in the Inspector only lasts until then.
    /// </summary>
    public GameObject GemCloud;
    public GameObject CloudPair;
    public GameObject EmptyCloud;
    public GameObject FrogClouds;
    public GameObject CrumbleCloud;
    public GameObject VolcanoCloudSet;
    public GameObject MovingCrumbleCloud;
    public GameObject TeleportationCloud;
    public GameObject BGCloud1;
    public GameObject BGCloud2;
    public GameObject BGCloud3;
    public GameObject Dark_BGCloud1;
    public GameObject Dark_BGCloud2;
    public GameObject Dark_BGCloud3;

    public GameObject Coin1;
    public GameObject Coin2;
    public GameObject Coin3;
    public GameObject Coin4;
    public GameObject Coin5;
    public GameObject Coin6;
    public GameObject Coin7;
    public GameObject Coin8;
    public GameObject Coin9;
    public GameObject Coin10;
    public GameObject Coin11;
    public GameObject Coin12;
    public GameObject SingleGem;
    public GameObject SmallGemFormation;

    /// <summary>
    /// World height, as a whole number, where the next row goes. Every placement adds its spacing
    /// after spawning (2, 4 or 8 with the defaults), and Update waits until the spawner is more
    /// than 2 units above it.
    /// </summary>
    public int LastCloudPosition = 20;
    public float FrogPosition;  
    public int SpawnBGCloud;  
    public int MagnetLevel;
    public int Difficulty;
    public int Timer;
    /// <summary>
    /// Seconds left before another pair, volcano or teleport set may be chosen. Pair, volcano and
    /// teleport placements set it to 2 or 4, and Update lowers it by Time.deltaTime every frame,
    /// letting it go below zero.
    /// </summary>
    public float CloudPairTimer;
    public int CloudsDetected;
    public float CloudPosition;
    public int CloudVariable;
    public int CloudType;
    public float GemPosition;
    /// <summary>
    /// Rolled in Update; only the value 1 makes SpawnGems place anything.
    /// </summary>
    public int GemPlatform;
    public float GemTimer;
    public int GemSide;
    public int GemType;
    /// <summary>
    /// Two-deep placement history: LastCloud is the newest kind and PreviousCloud the one before.
    /// The Maybe… methods read both to cap runs of crumble, moving crumble and pair clouds.
    /// </summary>
    private CloudEnum LastCloud;
    private CloudEnum PreviousCloud;
    private int cCloudDifficultySize = 100;
    private float[] GemXPositions;

    /// <summary>
    /// Cast to int wherever used, so a fractional spacing such as 2.5 would advance by only 2.
    /// </summary>
    public float cNormalSpacing = 2.0f;
    public float cPairSpacing = 4.0f;
    public float cTeleportSpacing = 4.0f;
    public float cVolcanoSpacing = 8.0f;

    GameObject gemGO;
		
    /// <summary>
    /// Number of Level_0N objects Start probes for.
    /// </summary>
    private int cLevelAmount = 4;
    private int CurrentLevel;    
    
    /// <summary>
    /// Random x shared by the two instantiations in PlaceCrumbleCloud and PlaceMovingCrumbleCloud.
    /// </summary>
    public float AutoDestroyCloudPosition;
    public GameObject AutoDestroyCloud;
    public int HazardType;
    
    public virtual void Start() //Called upon initialization
    {
			// Probes Level_01 to Level_04, and the highest index found wins. If none exists,
			// CurrentLevel keeps its default 0, so branches testing for level 1, 2 or 3 skip it
			// and branches testing "not 4" take it.
			for (var i = 1; i <= cLevelAmount; i++)
			{
			GameObject LevelGameObject;
			// With cLevelAmount at 4 only the zero-padded name is built; the other branch only
			// matters for ten or more levels.
			if (i < 10)
			{
				LevelGameObject = GameObject.Find("Level_0" + i);
			}
			else
			{
				LevelGameObject = GameObject.Find("Level_" + i);
			}
			
			if (LevelGameObject != null)
			{
				CurrentLevel = i;
			}
			}
			
        GemXPositions = new float[cCloudDifficultySize];
        for (var i = 0; i<cCloudDifficultySize; i++)
        {
            GemXPositions[i] = -100;
        }

        // PlayerPrefs.GetInt returns 0 when the key was never saved.
        MagnetLevel = PlayerPrefs.GetInt("MagnetSuitLevel");
        // Starts the row counter at the spawner's own height, truncated to a whole number.
        LastCloudPosition = (int) this.transform.position.y;
        TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
        // A fixed empty cloud at x 0, height 15, placed independently of LastCloudPosition, which
        // then gets one normal spacing of headroom.
        ObjectRecycler.GOInstantiate(EmptyCloud, new Vector3(0, 15, 0), this.transform.rotation);
        LastCloudPosition += (int) cNormalSpacing;
        // Marks the history as empty; PreviousCloud keeps its default until the first placement
        // shifts LastCloud into it.
        LastCloud = CloudEnum.CLOUD_NULL;
    }

    /// <summary>
    /// Adds a gem row at LastCloudPosition only when ChefTimer is 0 and Update rolled GemPlatform
    /// 1. What is placed depends on height: above 200 a coin prefab with a cloud on the opposite
    /// side, above 100 a small gem formation on a cloud, otherwise a single gem on a cloud. Every
    /// placing path advances LastCloudPosition, which SpawnPlatforms then rechecks.
    /// </summary>
    public virtual void SpawnGems()
    {
        if (TheDomoScript.ChefTimer == 0)
        {
            if (GemPlatform == 1)
            {
                if (this.transform.position.y > 200)
                {
                    // Range(1,3) excludes 3, so the side is 1 or 2 with equal odds. Side 1 puts
                    // the gem in -2.2 to -0.7 and the cloud in 0.7 to 2.2; side 2 mirrors this, so
                    // the two never share a side.
                    GemSide = Random.Range(1,3);
                    
                    if (GemSide == 1)
                    {
                        GemPosition = -2.2f + Random.value*1.5f;
                        CloudPosition = 2.2f - Random.value*1.5f;
                    }
                    else
                    {
                        GemPosition = 2.2f - Random.value*1.5f;
                        CloudPosition = -2.2f + Random.value*1.5f;
                    }
                    
                    // GemType runs from 1 to 390, and the brackets below cover it exactly, with
                    // widths 60, 55, 50 … down to 5 from Coin1 to Coin12. So Coin1 comes 60 times
                    // in 390 (about 15%) and Coin12 5 times in 390 (about 1.3%). Example: a roll
                    // of 200 falls in 181–225 and places Coin4.
                    GemType = Random.Range(1,391);
                    if (this.transform.position.y <= 600)
                    {
                        GemCloud = EmptyCloud;
                    }
                    else
                    {
                        GemCloud = CrumbleCloud;
                    }
                    
                    if (GemType>330 && GemType<391)
                    {
                        ObjectRecycler.Fetch(Coin1, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>275 && GemType<331)
                    {
                        ObjectRecycler.Fetch(Coin2, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>225 && GemType<276)
                    {
                        ObjectRecycler.Fetch(Coin3, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>180 && GemType<226)
                    {
                        ObjectRecycler.Fetch(Coin4, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>140 && GemType<181)
                    {
                        ObjectRecycler.Fetch(Coin5, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>105 && GemType<141)
                    {
                        ObjectRecycler.Fetch(Coin6, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>75 && GemType<106)
                    {
                        // Only this bracket stacks a second cloud 2 units higher and adds an extra
                        // spacing, so with the shared advance after the chain, LastCloudPosition
                        // rises by 4.
                        ObjectRecycler.Fetch(Coin7, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition+2, this.transform.position.z), this.transform.rotation);
                        LastCloudPosition += (int) cNormalSpacing;
                    }
                    
                    else if (GemType>50 && GemType<76)
                    {
                        ObjectRecycler.Fetch(Coin8, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>30 && GemType<51)
                    {
                        ObjectRecycler.Fetch(Coin9, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>15 && GemType<31)
                    {
                        ObjectRecycler.Fetch(Coin10, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>5 && GemType<16)
                    {
                        ObjectRecycler.Fetch(Coin11, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    else if (GemType>0 && GemType<6)
                    {
                        ObjectRecycler.Fetch(Coin12, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                        ObjectRecycler.GOInstantiate(GemCloud, new Vector3(CloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    }
                    
                    // Shared advance for every coin bracket.
                    LastCloudPosition += (int) cNormalSpacing;
                }
                
                else if (this.transform.position.y > 100)
                {
                    // x falls in -2.5 to 2.5; the formation sits 1.25 above a cloud at the same x.
                    GemPosition = -2.5f + Random.value*5;
                    ObjectRecycler.Fetch(SmallGemFormation, new Vector3(GemPosition, LastCloudPosition+1.25f, this.transform.position.z), this.transform.rotation);
                    ObjectRecycler.GOInstantiate(EmptyCloud, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    LastCloudPosition += (int) cNormalSpacing;
                }
                
                else
                {
                    GemPosition = -2.5f + Random.value*5;
                    // The single gem sits 1 unit above its cloud.
                    ObjectRecycler.Fetch(SingleGem, new Vector3(GemPosition, LastCloudPosition+1, this.transform.position.z), this.transform.rotation);
                    ObjectRecycler.GOInstantiate(EmptyCloud, new Vector3(GemPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
                    LastCloudPosition += (int) cNormalSpacing;
                }
            }
        }
    }

    /// <summary>
    /// Places a plain cloud at a random x in -2.5 to 2.5 and advances one normal spacing. The
    /// history then shifts, so PreviousCloud takes the old LastCloud. This is also the fallback for
    /// each Maybe… method and for level 4 in the 400–500 band.
    /// </summary>
    public virtual void PlaceCloud()
    {
        ObjectRecycler.GOInstantiate(Cloud, new Vector3(-2.5f+Random.value*5, LastCloudPosition, this.transform.position.z), this.transform.rotation);
        LastCloudPosition += (int) cNormalSpacing;
        PreviousCloud = LastCloud;
        LastCloud = CloudEnum.CLOUD_NORMAL;
    }

    /// <summary>
    /// The same random x is used for the Cloud instance, which is handed straight back to
    /// ObjectRecycler, and for the CrumbleCloud placed right after it. AutoDestroyCloud keeps
    /// referring to the released instance.
    /// </summary>
    public virtual void PlaceCrumbleCloud()
    {
        AutoDestroyCloudPosition = -2.5f+Random.value*5;
        AutoDestroyCloud = ObjectRecycler.GOInstantiate(Cloud, new Vector3(AutoDestroyCloudPosition, LastCloudPosition, this.transform.position.z), Quaternion.identity);
        ObjectRecycler.Release(AutoDestroyCloud);
        ObjectRecycler.GOInstantiate(CrumbleCloud, new Vector3(AutoDestroyCloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
        LastCloudPosition += (int) cNormalSpacing;
        PreviousCloud = LastCloud;
        LastCloud = CloudEnum.CLOUD_CRUMBLE;
    }

    /// <summary>
    /// Centred within ±0.05 of x 0. It takes double spacing (4) and starts a 2-second
    /// CloudPairTimer, which keeps SpawnPlatforms from choosing another pair, volcano or teleport
    /// set.
    /// </summary>
    public virtual void PlacePairCloud()
    {
        ObjectRecycler.GOInstantiate(CloudPair, new Vector3(-0.05f+Random.value*0.1f, LastCloudPosition, this.transform.position.z), this.transform.rotation);
        CloudPairTimer = 2;
        LastCloudPosition += (int) cPairSpacing;
        PreviousCloud = LastCloud;
        LastCloud = CloudEnum.CLOUD_PAIR;
    }

    /// <summary>
    /// Centred at x 0 with the widest spacing (8) and the same 2-second timer.
    /// </summary>
    public virtual void PlaceVolcanoCloud()
    {
        ObjectRecycler.GOInstantiate(VolcanoCloudSet, new Vector3(0, LastCloudPosition, this.transform.position.z), this.transform.rotation);
        CloudPairTimer = 2;
        LastCloudPosition += (int) cVolcanoSpacing;
        PreviousCloud = LastCloud;
        LastCloud = CloudEnum.CLOUD_VOLCANO;
    }
    
    /// <summary>
    /// Uses 4 units of spacing and a 4-second timer, the longest hold before the next hazard set.
    /// </summary>
    public virtual void PlaceTeleportCloud()
    {
        ObjectRecycler.GOInstantiate(TeleportationCloud, new Vector3(0, LastCloudPosition, this.transform.position.z), this.transform.rotation);
        CloudPairTimer = 4;
        LastCloudPosition += (int) cTeleportSpacing;
        PreviousCloud = LastCloud;
        LastCloud = CloudEnum.CLOUD_TELEPORT;
    }

    /// <summary>
    /// Follows the same pattern as PlaceCrumbleCloud, with the moving variant as the kept object.
    /// </summary>
    public virtual void PlaceMovingCrumbleCloud()
    {
        AutoDestroyCloudPosition = -2.5f+Random.value*5;
        AutoDestroyCloud = ObjectRecycler.GOInstantiate(Cloud, new Vector3(AutoDestroyCloudPosition, LastCloudPosition, this.transform.position.z), Quaternion.identity);
        ObjectRecycler.Release(AutoDestroyCloud);
        ObjectRecycler.GOInstantiate(MovingCrumbleCloud, new Vector3(AutoDestroyCloudPosition, LastCloudPosition, this.transform.position.z), this.transform.rotation);
        LastCloudPosition += (int) cNormalSpacing;
        PreviousCloud = LastCloud;
        LastCloud = CloudEnum.CLOUD_MOVINGCRUMBLE;
    }
    
    /// <summary>
    /// Places a crumble cloud unless both LastCloud and PreviousCloud are already crumble, so this
    /// path never yields more than two crumbles in a row. Example: history (crumble, normal) still
    /// gives crumble, while (crumble, crumble) gives a plain cloud.
    /// </summary>
    public virtual void MaybePlaceCrumbleCloud()
    {
        if (CloudEnum.CLOUD_CRUMBLE != PreviousCloud || CloudEnum.CLOUD_CRUMBLE != LastCloud)
        {
            PlaceCrumbleCloud();
        }
        
        else
        {
            PlaceCloud();
        }
    }   

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this reads as (level not 4 and last not moving crumble)
    /// or (neither of the last two is moving crumble or pair). Off level 4 this reduces to blocking
    /// two moving crumbles back to back. On level 4 the second part must hold, so a history of
    /// (pair, normal) gives a plain cloud.
    /// </summary>
    public virtual void MaybePlaceMovingCrumbleCloud()
    {
        if (CurrentLevel != 4 && CloudEnum.CLOUD_MOVINGCRUMBLE != LastCloud || CloudEnum.CLOUD_MOVINGCRUMBLE != LastCloud && CloudEnum.CLOUD_MOVINGCRUMBLE != PreviousCloud && CloudEnum.CLOUD_PAIR != LastCloud && CloudEnum.CLOUD_PAIR != PreviousCloud)
        {
            PlaceMovingCrumbleCloud();
        }
        
        else
        {
            PlaceCloud();
        }
    }

    /// <summary>
    /// Off level 4 a pair is always placed. On level 4 a pair is placed only when neither of the
    /// last two placements was a pair or moving crumble; otherwise a plain cloud is placed.
    /// </summary>
    public virtual void MaybePlacePairCloud()
    {
        if (CurrentLevel != 4 || CloudEnum.CLOUD_MOVINGCRUMBLE != LastCloud && CloudEnum.CLOUD_MOVINGCRUMBLE != PreviousCloud && CloudEnum.CLOUD_PAIR != LastCloud && CloudEnum.CLOUD_PAIR != PreviousCloud)
        {
            PlacePairCloud();
        }
        
        else
        {
            PlaceCloud();
        }
    }

    /// <summary>
    /// Places at most one platform row, and only when the spawner is more than 2 units above
    /// LastCloudPosition; the check is repeated here because SpawnGems may already have advanced it
    /// this step. Higher bands roll a wider CloudType and unlock more kinds, and hazard sets need
    /// CloudPairTimer to have run out.
    /// </summary>
    public virtual void SpawnPlatforms()
    {
        //PLATFORM SPAWNS UP TO A HEIGHT OF 200
        if (this.transform.position.y > LastCloudPosition+2)
        {
            if (this.transform.position.y <= 200)
            {
                PlaceCloud();
            }
            
            //PLATFORM SPAWNS FROM 200-299
            else if (this.transform.position.y <= 300)
            {
                // 1 or 2, giving even odds of a plain cloud or a crumble attempt.
                CloudType = Random.Range(1,3);
                if (CloudType == 2)
                {
                    MaybePlaceCrumbleCloud();
                }
                
                else if (CloudType == 1)
                {
                    PlaceCloud();
                }
            }

            //PLATFORM SPAWNS FROM 300-399
            else if (this.transform.position.y <= 400)
            {
                // 1 to 3 with equal odds. Type 3 seeks a pair but falls back to a crumble attempt
                // while the timer runs.
                CloudType = Random.Range(1,4);
                if (CloudType == 2)
                {
                    MaybePlaceCrumbleCloud();
                }
                
                else if (CloudType == 3)
                {
                    if (CloudPairTimer <= 0)
                    {
                        PlacePairCloud();
                    }
                    
                    else
                    {
                        MaybePlaceCrumbleCloud();
                    }
                }
                
                else if (CloudType == 1)
                {
                    PlaceCloud();
                }
            }

            //PLATFORM SPAWNS FROM 400-499
            else if (this.transform.position.y <= 500)
            {
                // 1 to 5: type 1 is plain, 2–3 try crumble, 4–5 seek a hazard. Level 1 gets a
                // pair, level 4 a plain cloud, and any other CurrentLevel (including 0 when no
                // Level_0N object was found) a volcano.
                CloudType = Random.Range(1,6);
                if (CloudType == 2 || CloudType == 3)
                {
                    MaybePlaceCrumbleCloud();
                }
                
                else if (CloudType == 4 || CloudType == 5)
                {
                    if (CloudPairTimer <= 0)
                    {
                        if (CurrentLevel == 1)
                        {
                            PlacePairCloud();
                        }
                        else if (CurrentLevel != 4)
                        {
                            PlaceVolcanoCloud();
                        }
                        else
                        {
                            PlaceCloud();
                        }
                    }
                    
                    else
                    {
                        MaybePlaceCrumbleCloud();
                    }
                }
                
                else if (CloudType == 1)
                {
                    PlaceCloud();
                }
            }

            //PLATFORM SPAWNS FROM 500-599
            else if (this.transform.position.y <= 600)
            {
                // 1 to 6: half the rolls (2–4) try crumble and a third (5–6) seek a hazard. That
                // is a pair on level 1, a volcano on level 2, and a teleport on every other level.
                CloudType = Random.Range(1,7);
                if (CloudType == 2 || CloudType == 3 || CloudType == 4)
                {
                    MaybePlaceCrumbleCloud();
                }
                
                else if (CloudType == 5 || CloudType == 6)
                {
                    if (CloudPairTimer <= 0)
                    {
                        if (CurrentLevel == 1)
                        {
                            PlacePairCloud();
                        }
                        
                        else if (CurrentLevel == 2)
                        {
                            PlaceVolcanoCloud();
                        }
                        else
                        {
                            PlaceTeleportCloud();
                        }
                    }
                    
                    else
                    {
                        MaybePlaceCrumbleCloud();
                    }
                }
                
                else if (CloudType == 1)
                {
                    PlaceCloud();
                }
            }
            
            //PLATFORM SPAWNS FROM 600+
            else
            {
                // 1 to 9: one in nine is plain, four in nine try crumble, four in nine seek a
                // hazard. In this band a running timer yields a moving crumble attempt instead of
                // a plain crumble attempt.
                CloudType = Random.Range(1,10);
                if (CloudType == 2 || CloudType == 3 || CloudType == 4 || CloudType == 5)
                {
                    MaybePlaceCrumbleCloud();
                }
                else if (CloudType == 6 || CloudType == 7 || CloudType == 8 || CloudType == 9)
                {
                    if (CloudPairTimer > 0)
                    {
                        MaybePlaceMovingCrumbleCloud();
                    }
                    else
                    {
                        if (CurrentLevel == 2)
                        {
                            // Level 2 splits pair and volcano evenly, level 3 splits pair, volcano
                            // and teleport in thirds, and other levels always get a pair.
                            HazardType = Random.Range(1,3);
                            if (HazardType == 1)
                            {
                                PlacePairCloud();
                            }

                            else
                            {
                                PlaceVolcanoCloud();
                            }
                        }

                        else if (CurrentLevel == 3)
                        {
                            HazardType = Random.Range(1,4);
                            if (HazardType == 1)
                            {
                                PlacePairCloud();
                            }

                            else if (HazardType == 2)
                            {
                                PlaceVolcanoCloud();
                            }

                            else
                            {
                                PlaceTeleportCloud();
                            }
                        }
                        
                        else
                        {
                            PlacePairCloud();
                        }
                    }
                }
                
                else if (CloudType == 1)
                {
                    PlaceCloud();
                }
            }

        }
    }

    /// <summary>
    /// Scatters decorative background clouds below height 1000, with a 3-in-20 chance per step
    /// (SpawnBGCloud of 1, 2 or 3). Level 1 gets light clouds above 100, levels 2 and 4 get dark
    /// clouds above 300, and level 3 and other values get none. Each cloud sits at twice the
    /// spawner height, with x within ±20% of the height and z pushed back from 100 by an amount
    /// that scales with the height.
    /// </summary>
    public virtual void SpawnClouds()
    {
        if (this.transform.position.y < 1000)
        {
            if (CurrentLevel == 1)
            {
                SpawnBGCloud = Random.Range(1,21);
                if (this.transform.position.y < 1001)
                {
                    // Truncated height that scales the scatter ranges below.
                    CloudVariable = ((int) this.transform.position.y);
                }
                
                if (this.transform.position.y > 100)
                {
                    if (SpawnBGCloud == 1)
                    {
                        // Example at height 400: x in -80 to 80, y 800, z in 100 to 600, using the
                        // float Range, which includes both ends.
                        ObjectRecycler.Fetch(BGCloud1, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1.5f)), this.transform.rotation);
                    }
                    else if (SpawnBGCloud == 2)
                    {
                        ObjectRecycler.Fetch(BGCloud2, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1.5f)), this.transform.rotation);
                    }
                    else if (SpawnBGCloud == 3)
                    {
                        ObjectRecycler.Fetch(BGCloud3, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1.5f)), this.transform.rotation);
                    }
                }
            }     
            
            else if (CurrentLevel == 2)
            {
                SpawnBGCloud = Random.Range(1,21);
                if (this.transform.position.y < 1001)
                {
                    CloudVariable = ((int) this.transform.position.y);
                }
                
                if (this.transform.position.y > 300)
                {
                    if (SpawnBGCloud == 1)
                    {
                        // CloudVariable*1 is an int, so this calls the integer Random.Range, whose
                        // max is exclusive. At height 400, z is a whole number from 100 to 399.
                        ObjectRecycler.Fetch(Dark_BGCloud1, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1)), this.transform.rotation);
                    }
                    else if (SpawnBGCloud == 2)
                    {
                        ObjectRecycler.Fetch(Dark_BGCloud2, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1)), this.transform.rotation);
                    }
                    else if (SpawnBGCloud == 3)
                    {
                        ObjectRecycler.Fetch(Dark_BGCloud3, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1)), this.transform.rotation);
                    }
                }
            }
            
            else if (CurrentLevel == 4)
            {
                SpawnBGCloud = Random.Range(1,21);
                if (this.transform.position.y < 1001)
                {
                    CloudVariable = ((int) this.transform.position.y);
                }
                
                if (this.transform.position.y > 300)
                {
                    if (SpawnBGCloud == 1)
                    {
                        ObjectRecycler.Fetch(Dark_BGCloud1, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1)), this.transform.rotation);
                    }
                    else if (SpawnBGCloud == 2)
                    {
                        ObjectRecycler.Fetch(Dark_BGCloud2, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1)), this.transform.rotation);
                    }
                    else if (SpawnBGCloud == 3)
                    {
                        ObjectRecycler.Fetch(Dark_BGCloud3, new Vector3(Random.Range(-CloudVariable*0.2f, CloudVariable*0.2f), this.transform.position.y*2, Random.Range(100,CloudVariable*1)), this.transform.rotation);
                    }
                }
            }
        }
    }          
    
    /// <summary>
    /// The timer runs down and the spawner snaps to 15 above Domo before the step check, so the
    /// check uses this frame's height. At most one step is taken per frame; if the player climbs
    /// faster, later frames catch up.
    /// </summary>
    public virtual void Update()
    {  
        CloudPairTimer -= Time.deltaTime;
        this.transform.position = this.transform.position
			.With(y: Domo.transform.position.y + 15);
		
		// While DisablePlatforms is set nothing is placed and LastCloudPosition stays where it is,
		// so rows resume from that height once the flag clears.
		if (!TheDomoScript.DisablePlatforms)
		{
		
        if (this.transform.position.y > LastCloudPosition+2) 
        {
            // Difficulty drops from 12 by one per 100 units of height, truncated, with a floor of
            // 2. Height 350 gives 8; height 1100 gives 1, which is raised to 2.
            Difficulty = (int)(12-this.transform.position.y/100);
            
            if (Difficulty < 2)
            {
                Difficulty = 2;
            }
            
            // Range excludes its upper bound, so the gem chance per step is 1 in 4 below 400, 1 in
            // 5 below 500, 1 in 6 below 600, and 1 in 10 above that.
            if (this.transform.position.y < 400)
            {
                GemPlatform = Random.Range(1,5);
            }
            else if (this.transform.position.y < 500)
            {
                GemPlatform = Random.Range(1,6);
            }
            
            else if (this.transform.position.y < 600)
            {
                GemPlatform = Random.Range(1,7);
            }
            
            else
            {
                GemPlatform = Random.Range(1,11);
            }
            
            // An active magnet overrides the band and raises the chance to 1 in 2.
            if (TheDomoScript.MagnetTimer > 0)
            {
                GemPlatform = Random.Range(1,3);
            }
            
            this.SpawnGems();
            this.SpawnPlatforms();
            // SpawnClouds depends only on the spawner's height and CurrentLevel, so it runs
            // whether or not the earlier calls placed anything.
            this.SpawnClouds();
        }
			}
			
    }

    /// <summary>
    /// The only place Domo is assigned.
    /// </summary>
    public virtual void Main()
    {
        Domo = GameObjectCache.Get("Domo");
    }
}
