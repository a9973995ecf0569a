/*
 * Builds levels from prefabs grouped into three zones of 16, 15 and 13 levels, and tracks the
 * zone, the level within it and a running level counter. Awake finds the player, enemy manager and
 * gate by object name. Start lays out zone 1 level 1 directly, SetLevel loads any zone and level,
 * and NewZone steps from zone 1 to 2 to 3 and loads that zone's first level. Each load moves the
 * gate, asks EnemyManager for enemies, instantiates the level prefab and places the player at a
 * fixed start point.
 */
using UnityEngine;
using Pathfinding;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// These counts equal the numbers of X, Y and Z level prefabs below, which SetLevel serves for
    /// zones 1, 2 and 3, though SetLevel branches on fixed numbers and does not read these fields.
    /// </summary>
    public int stageXcount = 16;
    public int stageYcount = 15;
    public int stageZcount = 13;

    /// <summary>
    /// currentlvl holds the level number within the zone, set by whichever SetLevel branch matched.
    /// It keeps its previous value when SetLevel gets a level number with no prefab branch.
    /// </summary>
    [Header("Config")]
    public int currentlvl;
    /// <summary>
    /// Counter of levels entered; Start adds one to its serialized value and SetLevel adds one more
    /// per call, while NewZone resets it to 0 just before calling SetLevel, so a new zone's first
    /// level reads 1, as zone 1's does.
    /// </summary>
    public int igLevel;
    /// <summary>
    /// zone is 1 after Start, and only NewZone raises it, to 2 and then 3. SetLevel uses its own
    /// zonenum argument and never writes this field.
    /// </summary>
    public int zone;
   

    /// <summary>
    /// Zone 1 prefabs: SetLevel(1, n) instantiates Xlevel{n}Prefab for n from 1 to 16.
    /// </summary>
    [Header("XLevels")]
    public GameObject Xlevel1Prefab;
    public GameObject Xlevel2Prefab;
    public GameObject Xlevel3Prefab;
    public GameObject Xlevel4Prefab;
    public GameObject Xlevel5Prefab;
    public GameObject Xlevel6Prefab;
    public GameObject Xlevel7Prefab;
    public GameObject Xlevel8Prefab;
    public GameObject Xlevel9Prefab;
    public GameObject Xlevel10Prefab;
    public GameObject Xlevel11Prefab;
    public GameObject Xlevel12Prefab;
    public GameObject Xlevel13Prefab;
    public GameObject Xlevel14Prefab;
    public GameObject Xlevel15Prefab;
    public GameObject Xlevel16Prefab;

    /// <summary>
    /// Zone 2 prefabs, used by SetLevel(2, n) for n from 1 to 15.
    /// </summary>
    [Header("YLevels")]
    public GameObject Ylevel1Prefab;
    public GameObject Ylevel2Prefab;
    public GameObject Ylevel3Prefab;
    public GameObject Ylevel4Prefab;
    public GameObject Ylevel5Prefab;
    public GameObject Ylevel6Prefab;
    public GameObject Ylevel7Prefab;
    public GameObject Ylevel8Prefab;
    public GameObject Ylevel9Prefab;
    public GameObject Ylevel10Prefab;
    public GameObject Ylevel11Prefab;
    public GameObject Ylevel12Prefab;
    public GameObject Ylevel13Prefab;
    public GameObject Ylevel14Prefab;
    public GameObject Ylevel15Prefab;

    /// <summary>
    /// Zone 3 prefabs, used by SetLevel(3, n) for n from 1 to 13.
    /// </summary>
    [Header("ZLevels")]
    public GameObject Zlevel1Prefab;
    public GameObject Zlevel2Prefab;
    public GameObject Zlevel3Prefab;
    public GameObject Zlevel4Prefab;
    public GameObject Zlevel5Prefab;
    public GameObject Zlevel6Prefab;
    public GameObject Zlevel7Prefab;
    public GameObject Zlevel8Prefab;
    public GameObject Zlevel9Prefab;
    public GameObject Zlevel10Prefab;
    public GameObject Zlevel11Prefab;
    public GameObject Zlevel12Prefab;
    public GameObject Zlevel13Prefab;

    /// <summary>
    /// playercode is filled in Awake from the object named PlayerCharacter and is used to put the
    /// player at each level's start point.
    /// </summary>
    [Header("Player")]
    private Player playercode;
    public GameObject PL;

    [Header("Enemy")]
    public GameObject enemyManagObj;
    public EnemyManager enemymanager;

    /// <summary>
    /// gatesc is the Gate component that SetLevel calls first on every level load.
    /// </summary>
    public GameObject gate;
    public Gate gatesc;

    /// <summary>
    /// Awake runs before any Start, so all three references are ready when Start lays out the first
    /// level. GameObject.Find returns null when no active object has the name, and the GetComponent
    /// call after it would then throw, so the scene needs active objects named PlayerCharacter,
    /// EnemyManager and Gate.
    /// </summary>
    void Awake()
    {
        PL = GameObject.Find("PlayerCharacter");
        playercode = PL.GetComponent<Player>();

        enemyManagObj = GameObject.Find("EnemyManager");
        enemymanager = enemyManagObj.GetComponent<EnemyManager>();

        gate = GameObject.Find("Gate");
        gatesc = gate.GetComponent<Gate>();
    }
    // Start is called before the first frame update
    void Start()
    {
        // Repeats the steps of SetLevel(1, 1) except the gate call. igLevel rises by one from its
        // serialized value, so with the default of 0 the first level reads 1.
        currentlvl = 1;
        igLevel = igLevel+1;
        zone = 1;
        // Reusing the prefab's own position makes the layout appear where it was authored, and
        // Quaternion.identity gives the instance no rotation.
        Instantiate (Xlevel1Prefab, Xlevel1Prefab.transform.position, Quaternion.identity);
        playercode.SetPlayerPos(new Vector3(-11, 3, 0));
        // Arguments are zone then level, the same order SetLevel passes.
        enemymanager.SetEnemies(1,1);
    }


    void Update()
    {
    }

    /// <summary>
    /// Moves zone 1 to 2, or zone 2 to 3, and loads level 1 there. In zone 3, or with any other
    /// value, the call changes nothing. Example: from zone 1 it sets zone to 2 and igLevel to 0.
    /// SetLevel(2, 1) then raises igLevel to 1, spawns Ylevel1Prefab and puts the player at (-11,
    /// 3, 0).
    /// </summary>
    public void NewZone()
    {
        if (zone == 1)
        {
            zone = 2;
            // Reset before SetLevel because SetLevel increments it, leaving 1 afterwards.
            igLevel = 0;
            SetLevel(zone, 1);
        }
        else if (zone == 2)
        {
            // The same counter reset as the zone 1 branch, so zone 3 also starts counting at 1.
            zone = 3;
            igLevel = 0;
            SetLevel(zone, 1);
        }
    }

    /// <summary>
    /// Loads one level: it moves the gate, counts the level in igLevel, sets up enemies, then
    /// instantiates the matching prefab and places the player. Valid levelnum ranges are 1–16 in
    /// zone 1, 1–15 in zone 2 and 1–13 in zone 3. Outside these ranges the first three steps still
    /// run, but no prefab is created, the player stays put and currentlvl keeps its old value.
    /// SetLevel itself destroys nothing.
    /// </summary>
    public void SetLevel(int zonenum, int levelnum)
    {
        // Puts the gate at (12, 0, 0) before anything else, though Gate.Update repositions it
        // every frame from enemymanager.noe.
        gatesc.MoveGateInPlace();
        igLevel = igLevel+1;
        // Enemies are set up before the prefab is instantiated. The numbers pass unchanged,
        // including ones with no prefab branch.
        enemymanager.SetEnemies(zonenum,levelnum);
        // Zone 1 uses the X prefabs. Each branch is a separate if, but levelnum equals only one
        // value, so at most one branch runs.
        if(zonenum == 1)
        {
            // Start height alternates between y = 3 and y = -3 from level to level at x = -11.
            // Levels 6 and 7 both use -3, so from level 8 on, even levels start at 3 and odd ones
            // at -3.
            if (levelnum == 1)
            {
                Instantiate(Xlevel1Prefab, Xlevel1Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 1;
            }
            if (levelnum == 2)
            {
                Instantiate(Xlevel2Prefab, Xlevel2Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 2;
            }
            if (levelnum == 3)
            {
                Instantiate(Xlevel3Prefab, Xlevel3Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 3;
            }
            if (levelnum == 4)
            {
                Instantiate(Xlevel4Prefab, Xlevel4Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 4;
            }
            if (levelnum == 5)
            {
                Instantiate(Xlevel5Prefab, Xlevel5Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 5;
            }
            if (levelnum == 6)
            {
                Instantiate(Xlevel6Prefab, Xlevel6Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 6;
            }
            if (levelnum == 7)
            {
                Instantiate(Xlevel7Prefab, Xlevel7Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 7;
            }
            if (levelnum == 8)
            {
                Instantiate(Xlevel8Prefab, Xlevel8Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 8;
            }
            if (levelnum == 9)
            {
                Instantiate(Xlevel9Prefab, Xlevel9Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 9;
            }
            if (levelnum == 10)
            {
                Instantiate(Xlevel10Prefab, Xlevel10Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 10;
            }
            if (levelnum == 11)
            {
                Instantiate(Xlevel11Prefab, Xlevel11Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 11;
            }
            if (levelnum == 12)
            {
                Instantiate(Xlevel12Prefab, Xlevel12Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 12;
            }
            if (levelnum == 13)
            {
                Instantiate(Xlevel13Prefab, Xlevel13Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 13;
            }
            if (levelnum == 14)
            {
                Instantiate(Xlevel14Prefab, Xlevel14Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 14;
            }
            if (levelnum == 15)
            {
                Instantiate(Xlevel15Prefab, Xlevel15Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 15;
            }
            if (levelnum == 16)
            {
                Instantiate(Xlevel16Prefab, Xlevel16Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 16;
            }

        }
        else if (zonenum == 2)
        {
            // Zone 2 uses the Y prefabs. Up to level 13, odd levels start at (-11, 3, 0) and even
            // ones at (-11, -3, 0). Levels 14 and 15 both start at y = 3.
            if (levelnum == 1)
            {
                Instantiate(Ylevel1Prefab, Ylevel1Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 1;
            }
            if (levelnum == 2)
            {
                Instantiate(Ylevel2Prefab, Ylevel2Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 2;
            }
            if (levelnum == 3)
            {
                Instantiate(Ylevel3Prefab, Ylevel3Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 3;
            }
            if (levelnum == 4)
            {
                Instantiate(Ylevel4Prefab, Ylevel4Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 4;
            }
            if (levelnum == 5)
            {
                Instantiate(Ylevel5Prefab, Ylevel5Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 5;
            }
            if (levelnum == 6)
            {
                Instantiate(Ylevel6Prefab, Ylevel6Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 6;
            }
            if (levelnum == 7)
            {
                Instantiate(Ylevel7Prefab, Ylevel7Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 7;
            }
            if (levelnum == 8)
            {
                Instantiate(Ylevel8Prefab, Ylevel8Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 8;
            }
            if (levelnum == 9)
            {
                Instantiate(Ylevel9Prefab, Ylevel9Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 9;
            }
            if (levelnum == 10)
            {
                Instantiate(Ylevel10Prefab, Ylevel10Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 10;
            }
            if (levelnum == 11)
            {
                Instantiate(Ylevel11Prefab, Ylevel11Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 11;
            }
            if (levelnum == 12)
            {
                Instantiate(Ylevel12Prefab, Ylevel12Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 12;
            }
            if (levelnum == 13)
            {
                Instantiate(Ylevel13Prefab, Ylevel13Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 13;
            }
            if (levelnum == 14)
            {
                Instantiate(Ylevel14Prefab, Ylevel14Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 14;
            }
            if (levelnum == 15)
            {
                Instantiate(Ylevel15Prefab, Ylevel15Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 15;
            }
        }
        // Zone 3 uses the Z prefabs. A plain if here behaves the same as else if, because zonenum
        // can equal only one of 1, 2 and 3.
        if (zonenum == 3)
        {
            if (levelnum == 1)
            {
                Instantiate(Zlevel1Prefab, Zlevel1Prefab.transform.position, Quaternion.identity);
                // This is the only start point at x = -9 instead of -11. The rest of zone 3
                // alternates y = 3 for odd levels and y = -3 for even levels.
                playercode.SetPlayerPos(new Vector3(-9, 3, 0));
                currentlvl = 1;
            }
            if (levelnum == 2)
            {
                Instantiate(Zlevel2Prefab, Zlevel2Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 2;
            }
            if (levelnum == 3)
            {
                Instantiate(Zlevel3Prefab, Zlevel3Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 3;
            }
            if (levelnum == 4)
            {
                Instantiate(Zlevel4Prefab, Zlevel4Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 4;
            }
            if (levelnum == 5)
            {
                Instantiate(Zlevel5Prefab, Zlevel5Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 5;
            }
            if (levelnum == 6)
            {
                Instantiate(Zlevel6Prefab, Zlevel6Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 6;
            }
            if (levelnum == 7)
            {
                Instantiate(Zlevel7Prefab, Zlevel7Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 7;
            }
            if (levelnum == 8)
            {
                Instantiate(Zlevel8Prefab, Zlevel8Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 8;
            }
            if (levelnum == 9)
            {
                Instantiate(Zlevel9Prefab, Zlevel9Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 9;
            }
            if (levelnum == 10)
            {
                Instantiate(Zlevel10Prefab, Zlevel10Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 10;
            }
            if (levelnum == 11)
            {
                Instantiate(Zlevel11Prefab, Zlevel11Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 11;
            }
            if (levelnum == 12)
            {
                Instantiate(Zlevel12Prefab, Zlevel12Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, -3, 0));
                currentlvl = 12;
            }
            if (levelnum == 13)
            {
                // Level 13 is the last branch, so SetLevel(3, 14) or higher creates no prefab.
                Instantiate(Zlevel13Prefab, Zlevel13Prefab.transform.position, Quaternion.identity);
                playercode.SetPlayerPos(new Vector3(-11, 3, 0));
                currentlvl = 13;
            }

        }
    }


}
