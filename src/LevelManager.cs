/*
 * Builds and runs one grid level and the menus around it. Awake seeds first-launch PlayerPrefs and
 * calls LoadLevel, which parses a Resources text file into cell types, the grid size, a target and
 * a time limit. It then picks a skin index from the level number and calls GenerateLevel, which
 * places cubes, the car start and grow tiles into arrays indexed row * maxCols + col. Update
 * redraws the reward preview, one-shot unlock popups, the share and rate prompts, the skip cost
 * and the shop camera every frame. Play is timed by the TimeTick coroutine, which RestartTimer
 * starts and CheckWinLose ends. DestroyGrow counts cleared tiles; once half are gone, an ad skip
 * button slides in and wiggles every 3.5 seconds.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Parsed from the level file's TARGET line by casting its integer, so the order of these members
/// is part of the file format. CreateGrow also uses (int)target as its pool key.
/// </summary>
public enum Target
{
    YellowGrow,
    RedGrow,
    BlueGrow,
    GreenGrow,
    XIANRENZHANG,
    ICE,
    TREE,
    SUISHI,
    JINGSHI
}
public class LevelManager : MonoBehaviour, IPool
{
    /// <summary>
    /// Assigned first in Awake, so the rest of Awake can already read fields through Instance.
    /// </summary>
    public static LevelManager Instance;
    public GameObject ball;
    public GameObject land;
    public GameObject landshaodw;
    public Transform father;
    public Transform growfather;
    public GameObject treeprefab;
    public GameObject iceprefab;
    /// <summary>
    /// blockx and blocky are the loop cursors SetMap uses while filling Allpos; after the loop they
    /// hold values one step past the last position.
    /// </summary>
    public float blockx;
    public float blocky;
    public List<GameObject> growpre = new List<GameObject>();
    public List<GameObject> cubeprefab = new List<GameObject>();
    public List<GameObject> everything = new List<GameObject>();
    public int maxCols;
    public int maxRows;
    /// <summary>
    /// squaresArray, growArray and SquarePos are reallocated to maxCols * maxRows when the SIZE
    /// line is parsed, and indexed row * maxCols + col.
    /// </summary>
    public Cube[] squaresArray;
    public Grow[] growArray;
    public Transform[] SquarePos;
    /// <summary>
    /// Counts GROW cells in ProcessGameDataFromString. It is only ever incremented, so parsing a
    /// second level in the same instance adds to the earlier count.
    /// </summary>
    public int TargetGrow;
    public bool levelLoaded;
    public int currentLevel;
    public Vector3 firstSquarePosition;
    public Target target;
    public GameObject camera;
    public static int c = 1;
    /// <summary>
    /// SetMap sets x and y to the random even width and depth of the bordered field.
    /// </summary>
    public int x = 1;
    public int y = 1;
    /// <summary>
    /// Interior cell centres of the SetMap field at height 0.51; setResetMap places grow tiles on
    /// the free ones.
    /// </summary>
    public List<Vector3> Allpos = new List<Vector3>();
    public List<GameObject> CubeArr = new List<GameObject>();
    public List<GameObject> GrowArr = new List<GameObject>();
    /// <summary>
    /// The 81 initial slots are replaced by an array of maxRows * maxCols when the SIZE line is
    /// read.
    /// </summary>
    public SquareBlocks[] levelSquaresFile = new SquareBlocks[81];
    /// <summary>
    /// Holds 32 row slots; ProcessGameDataFromString fills rows 0 to maxRows - 1, so a level with
    /// more than 32 rows would throw. GenerateLevel writes 1 for CUBE, TREE or ICE, 2 for CAR and 3
    /// for GROW, and leaves 0 elsewhere.
    /// </summary>
    public int[][] square = new int[32][];
    public GameObject roads;
    public GameObject road;
    public bool IsPlay;
    public GameObject car;
    /// <summary>
    /// Number of grow tiles removed through DestroyGrow; compared against half of GrowArr.Count.
    /// </summary>
    public int GrowNum;
    /// <summary>
    /// While true, Update counts TimeAD down and restarts the ad wiggle whenever it runs out.
    /// </summary>
    public bool isOnce;
    /// <summary>
    /// Seconds left, read from the LIMIT line and decremented once per second by TimeTick.
    /// </summary>
    public int limit;
    /// <summary>
    /// Lets IEskipin run only once; IEskipin itself clears it.
    /// </summary>
    public bool isRun = true;
    public Material chunk;
    public Material chunk2;
    public GameObject games;

    public string colors1;
    public string colors2;


    public bool lpbut;
    public bool rewardbut;

    public List<GameObject> GrowTe = new List<GameObject>();
    /// <summary>
    /// Seconds between two ad wiggles; Update resets it to 3.5 after each one.
    /// </summary>
    public float TimeAD = 3.5f;
    /// <summary>
    /// CheckWinLose hides entry 0, shows entry 1 and writes the countdown into the Text on entry 2.
    /// </summary>
    public List<GameObject> time = new List<GameObject>();
    /// <summary>
    /// Effect prefabs for cleared tiles, picked by growno for YellowGrow and by fixed indices 1 to
    /// 3 for other targets.
    /// </summary>
    public List<GameObject> texiao = new List<GameObject>();
    public List<Mesh> CarPre = new List<Mesh>();
    public List<Material> mate = new List<Material>();
    public List<Material> roadmat= new List<Material>();
    /// <summary>
    /// HTML colour strings; GenerateLevel parses one of them to tint the grow field.
    /// </summary>
    public List<string> colors = new List<string>();
    public List<GameObject> Star = new List<GameObject>();
    public List<GameManager> carname = new List<GameManager>();
    public int ci;
    /// <summary>
    /// One flag per milestone level, so each unlock popup in Update opens only once. They are
    /// instance fields, so a freshly loaded instance shows the popup again.
    /// </summary>
    private bool is11 = false;
    private bool is16 = false;
    private bool is21 = false;
    private bool is36 = false;
    private bool is46 = false;
    private bool is56 = false;
    private bool is66 = false;
    private bool is81 = false;
    private bool is91= false;
    private bool is26 = false;
    private bool is41= false;
    private bool is71 = false;
    public GameObject reward;
    /// <summary>
    /// Gem cost, rewritten each frame from the tens digit of currentLevel.
    /// </summary>
    public int skipgem;

    /// <summary>
    /// Index into InitScript.instance.ads of the ad button that slides in and wiggles; Awake sets
    /// it to 0.
    /// </summary>
    public int p;
    /// <summary>
    /// Set in Start to the child index of the car whose name matches the saved "carrs" value.
    /// </summary>
    public int no;
    /// <summary>
    /// Limits the share prompt to once per instance; isEvaluate does the same for the rate prompt.
    /// </summary>
    public bool is11Share;
    public bool isEvaluate;
  
    // 是否打开过商店
    private bool isOpen;
    public GameObject shopcamera;

    public GameObject Canvas;
    /// <summary>
    /// Skin index picked in Awake and passed to GenerateLevel; DestroyGrow also uses it to pick an
    /// effect.
    /// </summary>
    public int growno;
    /// <summary>
    /// Counters that cap the rate prompt (count1) and the share prompt (count2) at four showings.
    /// </summary>
    public int count1;
    public int count2;
    /// <summary>
    /// Its local x is where IEskipin slides the ad button to.
    /// </summary>
    public Transform adskip;

    private void Awake()
    {
        Instance = this;
        isOpen = false;
        // GetInt returns 0 for a missing key, so this block runs only when "Launched" has never
        // been set, and it writes the starting level, gems and car.
        if (PlayerPrefs.GetInt("Launched") == 0)
        {
            PlayerPrefs.SetInt("Launched", 1);
            PlayerPrefs.SetInt("OpenLevel", 1);
            PlayerPrefs.SetInt("Gems", 100);
            PlayerPrefs.SetInt("Car", 1);
            PlayerPrefs.SetInt("carchose", 1);
            PlayerPrefs.SetString("carr", "car1");
            PlayerPrefs.SetString("carrs", "car1");
            PlayerPrefs.SetInt("car1", 1);
            PlayerPrefs.Save();
        }
        // Must come before GenerateLevel, because parsing sets maxCols, maxRows, target and the
        // arrays that GenerateLevel fills.
        LoadLevel();
        // Each milestone level (16, 21, 36, 46, 56, 66, 81, 91) unlocks skin k and always uses it.
        // Between milestones a draw of Random.Range(0, 10 + k), upper bound exclusive, maps 10 to
        // 10 + k - 1 onto skins 1 to k and everything else to 0. For level 40, k = 3: Range(0, 13)
        // gives 0 to 12, so skins 1, 2 and 3 each have a 1/13 chance and skin 0 has 10/13. Levels
        // above 91 leave growno as it was.
        if (Instance.currentLevel < 16)
        {
            Instance.growno = 0;
        }
        else if (Instance.currentLevel == 16)
        {
            Instance.growno = 1;
        }
        else if (Instance.currentLevel < 21)
        {
            int a = UnityEngine.Random.Range(0, 11);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 21)
        {
            Instance.growno = 2;
        }
        else if (Instance.currentLevel < 36)
        {
            int a = UnityEngine.Random.Range(0, 12);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else if (a == 11)
            {
                Instance.growno = 2;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 36)
        {
            Instance.growno = 3;
        }
        else if (Instance.currentLevel < 46)
        {
            int a = UnityEngine.Random.Range(0, 13);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else if (a == 11)
            {
                Instance.growno = 2;
            }
            else if (a == 12)
            {
                Instance.growno = 3;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 46)
        {
            Instance.growno = 4;
        }
        else if (Instance.currentLevel < 56)
        {
            int a = UnityEngine.Random.Range(0, 14);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else if (a == 11)
            {
                Instance.growno = 2;
            }
            else if (a == 12)
            {
                Instance.growno = 3;
            }
            else if (a == 13)
            {
                Instance.growno = 4;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 56)
        {
            Instance.growno = 5;
        }
        else if (Instance.currentLevel < 66)
        {
            int a = UnityEngine.Random.Range(0, 15);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else if (a == 11)
            {
                Instance.growno = 2;
            }
            else if (a == 12)
            {
                Instance.growno = 3;
            }
            else if (a == 13)
            {
                Instance.growno = 4;
            }
            else if (a == 14)
            {
                Instance.growno = 5;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 66)
        {
            Instance.growno = 6;
        }
        else if (Instance.currentLevel < 81)
        {
            int a = UnityEngine.Random.Range(0, 16);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else if (a == 11)
            {
                Instance.growno = 2;
            }
            else if (a == 12)
            {
                Instance.growno = 3;
            }
            else if (a == 13)
            {
                Instance.growno = 4;
            }
            else if (a == 14)
            {
                Instance.growno = 5;
            }
            else if (a == 15)
            {
                Instance.growno = 6;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 81)
        {
            Instance.growno = 7;
        }
        else if (Instance.currentLevel < 91)
        {
            int a = UnityEngine.Random.Range(0, 17);
            if (a == 10)
            {
                Instance.growno = 1;
            }
            else if (a == 11)
            {
                Instance.growno = 2;
            }
            else if (a == 12)
            {
                Instance.growno = 3;
            }
            else if (a == 13)
            {
                Instance.growno = 4;
            }
            else if (a == 14)
            {
                Instance.growno = 5;
            }
            else if (a == 15)
            {
                Instance.growno = 6;
            }
            else if (a == 16)
            {
                Instance.growno = 7;
            }
            else
            {
                Instance.growno = 0;
            }
        }
        else if (Instance.currentLevel == 91 )
        {
            Instance.growno = 8;
        }

        // Builds the grid with the skin just chosen.
        GenerateLevel(growno);
        Instance.is11Share= false;
        Instance.isEvaluate= false;
        p = 0;
        // Hides the Canvas Panel and leaves IsPlay false; nothing in this class sets IsPlay back
        // to true.
        GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(false);
        IsPlay = false;
    }

    private void Update()
    {
        // The countdown runs only after DestroyGrow has set isOnce, which happens once half of the
        // grow tiles are cleared.
        if (isOnce)
        {
            TimeAD -= Time.deltaTime;
        }
        // The wiggle takes about 1.55 seconds (0.15 + 0.3 + 0.5 + 0.15 + 0.3 s of waits plus a
        // last 0.15 s tween), so with a 3.5 second interval each wiggle ends before the next
        // begins. The newest one is kept in skip for stopie.
        if (TimeAD <= 0 && isOnce)
        {
            skip = IEskip();
            StartCoroutine(skip);
            TimeAD = 3.5f;
        }
        // Shows the next unlock's sprite and level label for the current band; 1 to 10 shows car2,
        // 11 to 15 the first map sprite, and so on. The sprite is reloaded every frame. Above
        // level 90 no branch runs and the last state stays.
        if (currentLevel <= 10)
        {
            reward.transform.Find("map").gameObject.SetActive(false);
            reward.transform.Find("Car").gameObject.SetActive(true);

            Image image = reward.transform.Find("Car").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/car2", typeof(Sprite)) as Sprite;

            reward.transform.Find("level").GetComponent<Text>().text =  "Lv10 GET";
        }
        else if (currentLevel <= 15)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/baocai", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv15 GET";
        }
        else if (currentLevel <= 20)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);
            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/boluo", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv20 GET";
        }
        else if (currentLevel <= 25)
        {
            reward.transform.Find("map").gameObject.SetActive(false);
            reward.transform.Find("Car").gameObject.SetActive(true);
            Image image = reward.transform.Find("Car").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/car4", typeof(Sprite)) as Sprite;
            Debug.Log(123);

            reward.transform.Find("level").GetComponent<Text>().text ="Lv25 GET";
        }
        else if (currentLevel <= 35)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/juzi", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv35 GET";
        }
        else if (currentLevel <= 45)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/mogu", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv45 GET";
        }
        else if (currentLevel <= 55)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/nangua", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv55 GET";
        }
        else if (currentLevel <= 65)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/pingguo", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv65 GET";
        }
        else if (currentLevel <= 70)
        {
            reward.transform.Find("map").gameObject.SetActive(false);
            reward.transform.Find("Car").gameObject.SetActive(true);

            Image image = reward.transform.Find("Car").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/car10", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv70 GET";
        }
        else if (currentLevel <= 80)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/taozi", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv80 GET";
        }
        else if (currentLevel <= 90)
        {
            reward.transform.Find("map").gameObject.SetActive(true);
            reward.transform.Find("Car").gameObject.SetActive(false);

            Image image = reward.transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/xigua", typeof(Sprite)) as Sprite;
            reward.transform.Find("level").GetComponent<Text>().text = "Lv90 GET";
        }

        // Opens the GetCar popup when the current level equals a milestone. For the car milestones
        // 11, 26 and 71 it also saves the car's unlock key. The else-if chain shows at most one
        // popup per frame.
        if (currentLevel == 11&&!is11)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(false);
       

                Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").GetComponent<Image>();
                image.sprite = Resources.Load("Shop/car2", typeof(Sprite)) as Sprite;
            PlayerPrefs.SetInt("car2", 1);
            PlayerPrefs.Save();
            is11 = true;


        }
        else if (currentLevel == 16&&!is16)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/baocai", typeof(Sprite)) as Sprite;
            is16 = true;
        }
        else if (currentLevel == 21 && !is21)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/boluo", typeof(Sprite)) as Sprite;
            is21 = true;

        }
        else if (currentLevel == 26 && !is26)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(false);

            
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/car4", typeof(Sprite)) as Sprite;
            PlayerPrefs.SetInt("car4", 1);
            PlayerPrefs.Save();
            is26 = true;


        }
        else if (currentLevel == 36 && !is36)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/juzi", typeof(Sprite)) as Sprite;
            is36 = true;

        }
        else if (currentLevel == 46 && !is46)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/mogu", typeof(Sprite)) as Sprite;
            is46 = true;

        }
        else if (currentLevel == 56 && !is56)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/nangua", typeof(Sprite)) as Sprite;
            is56 = true;

        }
        else if (currentLevel == 66 && !is66)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/pingguo", typeof(Sprite)) as Sprite;
            is66 = true;

        }
        else if (currentLevel == 71 && !is71)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(false);

           
                Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").GetComponent<Image>();
                image.sprite = Resources.Load("Shop/car10", typeof(Sprite)) as Sprite;
            PlayerPrefs.SetInt("car10", 1);
            PlayerPrefs.Save();
            is71 = true;


        }
        else if (currentLevel == 81 && !is81)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/taozi", typeof(Sprite)) as Sprite;
            is81 = true;

        }
        else if (currentLevel == 91 && !is91)
        {
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("car").gameObject.SetActive(false);
            GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").gameObject.SetActive(true);
            Image image = GameObject.Find("CanvasGlobal").transform.Find("GetCar").transform.Find("map").GetComponent<Image>();
            image.sprite = Resources.Load("Shop/xigua", typeof(Sprite)) as Sprite;
            is91 = true;

        }
        // The share prompt appears when OpenLevel ends in 8 (8, 18, 28, ...), the "share" key is
        // still 0 and it has been shown fewer than four times.
        if (PlayerPrefs.GetInt("OpenLevel") % 10 == 8&& !Instance.is11Share && PlayerPrefs.GetInt("share") == 0 && count2 < 4)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Share").gameObject.SetActive(true);
            count2++;
            is11Share =true;
        }
        // The rate prompt appears only when OpenLevel is exactly 4.
        if(PlayerPrefs.GetInt("OpenLevel") == 4 && !Instance.isEvaluate && PlayerPrefs.GetInt("evaluate") == 0 && count1 <4)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Rate").gameObject.SetActive(true);
            count1++;
            isEvaluate = true;
        }
        // Integer division picks the band: level 7 gives 0, so 50 gems; level 37 gives 3, so 100;
        // level 84 gives 8, so 160; 100 or more falls to default, so 200.
        switch (Instance.currentLevel/ 10)
        {
            case 0:
                skipgem = 50;
                break;

            case 1:
                skipgem = 100;
                break;

            case 2:
                skipgem = 100;
                break;

            case 3:
                skipgem = 100;
                break;

            case 4:
                skipgem = 100;
                break;
            case 5:
                skipgem = 100;
                break;
            case 6:
                skipgem = 120;
                break;
            case 7:
                skipgem = 120;
                break;
            case 8:
                skipgem = 160;
                break;
            default:
                skipgem = 200;
                break;
        }
        // On the first frame the shop camera is active, it enables the model and the name label
        // whose child names equal the saved "carrs" value; isOpen keeps this from repeating.
        if (PlayerPrefs.GetString("carrs") != string.Empty&&!isOpen&&shopcamera.gameObject.activeInHierarchy)
        {
            GameObject.Find("ShopCamera").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(true);
            isOpen = true;
        }
        // While the car shop is open, the shop camera moves along +x at 10 units per second.
        if (GameObject.Find("CanvasGlobal").transform.Find("CarShop").gameObject.activeInHierarchy && shopcamera.gameObject.activeInHierarchy)
        {
            GameObject.Find("ShopCamera").transform.position += new Vector3(10, 0, 0) * Time.deltaTime;
        }
    }
    private void Start()
    {
        // Reads the first 12 children of games, so games needs at least 12 children or GetChild
        // throws. If child i is named like the saved car, car_1 is hidden unless that car is
        // "car1", then car_(i+1) is shown and no becomes i. For example, if child 2 matches, car_3
        // shows and no = 2.
        for (int i = 0; i < 12; i++)
        {
            Debug.Log(PlayerPrefs.GetString("carrs"));
            Debug.Log(PlayerPrefs.GetString("x"));
            if (games.transform.GetChild(i).name == PlayerPrefs.GetString("carrs"))
            {

                if(PlayerPrefs.GetString("carrs") != "car1" && PlayerPrefs.GetString("carrs") != string.Empty)
                {
                    GameObject.Find("Map/che/car").transform.Find("car_1").gameObject.SetActive(false);
                }
                else
                {
                    no = 0;
                }
                    // Runs for a matching child in both branches, so for a saved "car1" it turns
                    // car_1 back on.
                    GameObject.Find("Map/che/car").transform.Find("car_" + (i + 1)).gameObject.SetActive(true);
                      no = i;

            }
           

        }
    }
    // The running wiggle, so that stopie stops it rather than a new enumerator.
    private IEnumerator skip;
    /// <summary>
    /// Stops only the coroutine; rotation tweens it has already started keep running to their end.
    /// </summary>
    public void stopie()
    {
        if (skip != null)
        {
            StopCoroutine(skip);
        }
    }
    /// <summary>
    /// Rocks the ad button at index p to +15°, -15° and back to 0°, twice. It reads the field p at
    /// every step, so changing p mid-wiggle moves the rest onto another button.
    /// </summary>
    IEnumerator IEskip()
    {

        InitScript.instance.ads[p].transform.DORotate(new Vector3(0, 0, 15), 0.15f, RotateMode.Fast);
        yield return new WaitForSeconds(0.15f);

        InitScript.instance.ads[p].transform.DORotate(new Vector3(0, 0, -15), 0.3f, RotateMode.Fast);
        yield return new WaitForSeconds(0.3f);

        InitScript.instance.ads[p].transform.DORotate(new Vector3(0, 0, 0), 0.15f, RotateMode.Fast);
        yield return new WaitForSeconds(0.5f);
        InitScript.instance.ads[p].transform.DORotate(new Vector3(0, 0, 15), 0.15f, RotateMode.Fast);
        yield return new WaitForSeconds(0.15f);

        InitScript.instance.ads[p].transform.DORotate(new Vector3(0, 0, -15), 0.3f, RotateMode.Fast);
        yield return new WaitForSeconds(0.3f);

        InitScript.instance.ads[p].transform.DORotate(new Vector3(0, 0, 0), 0.15f, RotateMode.Fast);
    }
    /// <summary>
    /// The first decrement happens as soon as the coroutine starts, before any wait. With limit 30
    /// and IsPlay true, the display shows 29 at once and 28 one second later. The loop ends when
    /// limit reaches 0 or play stops; if IsPlay is false at start, it exits without counting.
    /// </summary>
    IEnumerator TimeTick()
    {
        while (true)
        {
            if (IsPlay)
            {
                Instance.limit--;
                CheckWinLose();
            }
          

            if (Instance.limit <= 0 || !IsPlay)
            {
                yield break;
            }
            yield return new WaitForSeconds(1f);
        }

    }
    /// <summary>
    /// At 10 seconds or fewer the timer icons swap and the number turns red. At 0 or less the limit
    /// is clamped to 0, play stops, the failure sound plays and the Lose panel opens.
    /// </summary>
    public void CheckWinLose()
    {
        time[2].GetComponent<Text>().text = Instance.limit.ToString();
        if (Instance.limit <= 10)
        {

            time[0].SetActive(false);
            time[1].SetActive(true);
            time[2].GetComponent<Text>().color = Color.red;
        }
        // At 0 the level is lost: play stops and Lose opens, whose button runs CloseLose.
        if (Instance.limit <= 0)
        {
            Instance.limit = 0;
            IsPlay = false;
            GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(false);
            Sound.Instance.PlaySound(Sound.Instance.Failed);
            GameObject.Find("CanvasGlobal").transform.Find("Lose").gameObject.SetActive(true);
        }
    }
    // The running TimeTick, so that a restart stops it rather than a new enumerator.
    private IEnumerator timer;
    /// <summary>
    /// Stopping the stored enumerator first keeps two TimeTick loops from running, which would
    /// remove two seconds per second.
    /// </summary>
    public void RestartTimer()
    {
        if (timer != null)
        {
            StopCoroutine(timer);
        }
        timer = TimeTick();
        StartCoroutine(timer);
    }
    /// <summary>
    /// Builds a random field with a ring of cubes around its edge. x comes from Random.Range(8,
    /// 10), so 8 or 9, and is rounded up to an even number, giving 8 or 10. y comes from 8 to 13
    /// and likewise becomes 8, 10, 12 or 14.
    /// </summary>
    public void SetMap()
    {
        CubeArr = new List<GameObject>();
        x = Random.Range(8, 10);
        y = Random.Range(8, 14);
        if (x % 2 == 1)
        {
            x++;
        }
        if (y % 2 == 1)
        {
            y++;
        }
        land.transform.localScale = new Vector3(x / 10f, 1, y / 10f);
        // The ring has 2x + 2y - 4 cubes, one per border cell, in four runs: the bottom edge right
        // to left, the right edge upward, the top edge right to left, then the left edge upward.
        // With x = 8 and y = 10 that is 8 + 9 + 7 + 8 = 32 cubes. The first cube sits at (3.5,
        // -4.5), and the right edge then runs from z = -3.5 to 4.5.
        for (int i = 0; i < x * 2 + y * 2 - 4; i++)
        {

            float ix = x / 2f - 0.5f - i;
            float iy = -(y / 2f - 0.5f) + (i - (x - 1));
            float ix2 = x / 2f - 0.5f - (i - (x + y - 2));
            float iy2 = -(y / 2f - 0.5f) + (i - (2 * x + y - 3));
            // A null result means no pooled Cube was available, so a new prefab is instantiated.
            Cube c = MemoryPool.OutMemoryPool<Cube>(1, father);
            GameObject g;
            if (c == null)
            {
                g = Instantiate(cubeprefab[0]);
            }
            else
            {
                g = c.gameObject;
            }
            CubeArr.Add(g);
            if (i < x)
            {
                g.transform.position = new Vector3(ix, 0, -(y / 2f - 0.5f));
            }
            else if (i < x + y - 1)
            {
                g.transform.position = new Vector3(x / 2f - 0.5f, 0, iy);
            }
            else if (i < 2 * x + y - 2)

            {
                g.transform.position = new Vector3(ix2, 0, y / 2f - 0.5f);
            }
            else
            {
                g.transform.position = new Vector3(-(x / 2f - 0.5f), 0, iy2);
            }
        }
        // x and y are even, so integer halves are exact. With x = 8 the interior x runs from -2.5
        // to 2.5 (6 columns); with y = 10, z runs from -3.5 to 3.5 (8 rows), giving 48 positions.
        // That leaves a one-cell gap inside the cube ring.
        float startx = -(x / 2) + 1.5f;
        float endx = x / 2 - 1.5f;
        float endy = y / 2 - 1.5f;
        float starty = -(y / 2) + 1.5f;
        Allpos = new List<Vector3>();
        blocky = starty;
        while (blocky <= endy)
        {
            blockx = startx;
            while (blockx <= endx)
            {
                Vector3 a = new Vector3(blockx, 0.51f, blocky);
                Allpos.Add(a);
                blockx++;
            }
            blocky++;
        }
    }
    /// <summary>
    /// Puts a grow tile on every Allpos position that ballmove.THIS.blockpos does not contain.
    /// IndexOf compares Vector3 values with ==, so entries must match Allpos positions, including
    /// the 0.51 height. GrowArr is replaced, so DestroyGrow indices then refer to this new list.
    /// </summary>
    public void setResetMap()
    {
        GrowArr = new List<GameObject>();
        for (int i = 0; i < Allpos.Count; i++)
        {

            if (ballmove.THIS.blockpos.IndexOf(Allpos[i]) < 0)
            {
                Grow g = MemoryPool.OutMemoryPool<Grow>(3, growfather);
                GameObject c;
                if (g == null)
                {
                    c = Instantiate(growpre[0]);
                }
                else
                {
                    c = g.gameObject;
                }
                GrowArr.Add(c);
                c.transform.position = new Vector3(Allpos[i].x, 0.01f, Allpos[i].z);

            }

        }
    }
    /// <summary>
    /// Scales the land to the grid and places the camera by the larger dimension. A side below 8 is
    /// tested first, so a 20 x 6 level gets the closest camera. A 13 x 9 level skips the 17 and 15
    /// checks and matches the 12 check, giving (0, 23.19, -8.2).
    /// </summary>
    public void GenerateLevel(int skin)
    {
        land.transform.localScale = new Vector3(maxCols/10f, 1, maxRows / 10f);
        landshaodw.transform.localScale = new Vector3((maxCols + 0.5f) / 10f, 1, maxRows / 10f);
        if (maxCols < 8 || maxRows < 8)
        {
            camera.transform.position = new Vector3(0, 15.25f, -4.76f);
        }
        else if (maxCols >= 17 || maxRows >= 17)
        {
            camera.transform.position = new Vector3(0, 32,-11);
        }
        else if (maxCols>=15||maxRows >= 15)
        {
            camera.transform.position = new Vector3(0, 27.25f, -9.84f);
        }
        else if (maxCols >= 12 || maxRows >= 12)
        {
            camera.transform.position = new Vector3(0, 23.19f, -8.2f);
        }
        else 
        {
            camera.transform.position = new Vector3(0, 18.5f, -6.3f);
        }
        // Centre of the top-left cell. For 9 columns and 7 rows it is (-4, 0, 3), and cell (col,
        // row) lands at (-4 + col, 0, 3 - row), so rows grow toward -z.
        firstSquarePosition = new Vector3(-maxCols / 2f + 0.5f, 0, maxRows / 2f - 0.5f);
        CubeArr = new List<GameObject>();
        for (int row = 0; row < maxRows; row++)
        {
            for (int col = 0; col < maxCols; col++)
            {
                // CUBE, TREE and ICE cells all become blocking cubes and are marked 1 in square;
                // CAR becomes the start with a road tile (2), and GROW becomes a tile to clear
                // (3).
                if (levelSquaresFile[row * maxCols + col].block == SquareTypes.CUBE || levelSquaresFile[row * maxCols + col].block == SquareTypes.TREE || levelSquaresFile[row * maxCols + col].block == SquareTypes.ICE)
                {
                    CreateCube(col, row);
                    square[row][col] = 1;
                }
                else if (levelSquaresFile[row * maxCols + col].block == SquareTypes.CAR)
                {
                    CreateCar(col, row);
                    square[row][col] = 2;
                }
                else if (levelSquaresFile[row * maxCols + col].block == SquareTypes.GROW)
                {
                    
                    CreateGrow(col, row, skin);
                    square[row][col] = 3;
                }
            }
         
        }
        // Levels 1 to 3 use the first three colours in order; later levels pick one of the list at
        // random. The parse result is not checked.
        Color color;
        if (PlayerPrefs.GetInt("OpenLevel") == 1)
        {
            ColorUtility.TryParseHtmlString(colors[0], out color);
        }
        else if(PlayerPrefs.GetInt("OpenLevel") == 2)
        {
            ColorUtility.TryParseHtmlString(colors[1], out color);
        }
        else if (PlayerPrefs.GetInt("OpenLevel") == 3)
        {
            ColorUtility.TryParseHtmlString(colors[2], out color);
        }
        else 
        {
            ColorUtility.TryParseHtmlString(colors[Random.Range(0,colors.Count)], out color);
        }
        // The grow field is tinted only with skin 0. Each child renderer gets its own material
        // through .material, and the shared chunk and chunk2 materials get the same colour on
        // every pass of the loop.
        if (growno == 0)
        {
            for (int a = 0; a < GameObject.Find("Map").transform.Find("GrowField").childCount; a++)
            {
                GameObject.Find("Map").transform.Find("GrowField").GetChild(a).GetComponent<MeshRenderer>().material.SetColor("_Color", color);
                chunk2.SetColor("_Color", color);
                chunk.SetColor("_Color", color);
            }

        }
    }
    /// <summary>
    /// One pooled Cube is taken before the cell type is checked and reused for whichever of the
    /// three types the cell holds. Only a new instance depends on the type.
    /// </summary>
    private void CreateCube(int col, int row)
    {
        GameObject squarePrefab = null;
        Cube c = MemoryPool.OutMemoryPool<Cube>(1, father);
        if (levelSquaresFile[row * maxCols + col].block == SquareTypes.CUBE)
        {
            if (c == null)
            {
                // Picks one of the first four cubeprefab entries, so that list needs at least
                // four.
                squarePrefab = Instantiate(cubeprefab[Random.Range(0, 4)]);
            }
            else
            {
                squarePrefab = c.gameObject;
            }
            squarePrefab.transform.localPosition = this.firstSquarePosition + new Vector3(col, 0, -row);
            SquarePos[row * maxCols + col] = squarePrefab.transform;
        }
        else if (levelSquaresFile[row * maxCols + col].block == SquareTypes.TREE)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(treeprefab);
            }
            else
            {
                squarePrefab = c.gameObject;
            }
            squarePrefab.transform.localPosition = this.firstSquarePosition + new Vector3(col, 0, -row);
            SquarePos[row * maxCols + col] = squarePrefab.transform;
        }
        else if (levelSquaresFile[row * maxCols + col].block == SquareTypes.ICE)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(iceprefab);
            }
            else
            {
                squarePrefab = c.gameObject;
            }
            squarePrefab.transform.SetParent(father);
            squarePrefab.transform.localPosition = this.firstSquarePosition + new Vector3(col, 0, -row);
            SquarePos[row * maxCols + col] = squarePrefab.transform;
        }

        // Called only for CUBE, TREE or ICE cells, which is what keeps squarePrefab from being
        // null here.
        squarePrefab.transform.SetParent(father);
        CubeArr.Add(squarePrefab);

        squaresArray[row * maxCols + col] = squarePrefab.GetComponent<Cube>();
        squarePrefab.GetComponent<Cube>().row = row;
        squarePrefab.GetComponent<Cube>().col = col;
        // All three block kinds are recorded as CUBE on the component, whatever the cell type was.
        squarePrefab.GetComponent<Cube>().type = SquareTypes.CUBE;
    }
    /// <summary>
    /// Moves ball to the car cell and spawns a road tile just above the ground under it. road keeps
    /// only the most recent tile, and that tile's transform becomes the cell's SquarePos entry.
    /// </summary>
    private void CreateCar(int col, int row)
    {
        ball.transform.localPosition = this.firstSquarePosition + new Vector3(col, 0, -row);
        road = Instantiate(roads);
        road.transform.position = new Vector3(ball.transform.position.x,0.01f, ball.transform.position.z);
        SquarePos[row * maxCols + col] = road.transform;

    }
    /// <summary>
    /// The pool is keyed by the target's integer value, so tiles of different targets are kept
    /// apart. The skin chooses the prefab only for YellowGrow. Each other target uses a fixed
    /// growpre index and stores that same index in colortype.
    /// </summary>
    private void CreateGrow(int col, int row ,int skin)
    {
        GameObject squarePrefab = null;
        Grow c = MemoryPool.OutMemoryPool<Grow>((int)target, growfather);

        Debug.Log(Instance.currentLevel);

        if (target == Target.YellowGrow)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(growpre[skin]);
                // A new tile with a non-zero skin gets a white material colour; a pooled tile
                // keeps the colour it already has.
                if (skin != 0)
                {
                    squarePrefab.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(1f, 1f, 1f));
                }
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }
        else if (target == Target.RedGrow)
        {

            if (c == null)
            {
                squarePrefab = Instantiate(growpre[1]);
                squarePrefab.GetComponent<Grow>().colortype = 1;
                squarePrefab.GetComponent<Grow>().type = SquareTypes.GROW;
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }
        else if (target == Target.XIANRENZHANG)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(growpre[2]);
                squarePrefab.GetComponent<Grow>().colortype = 2;
                squarePrefab.GetComponent<Grow>().type = SquareTypes.ZHANG;
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }
        else if (target == Target.ICE)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(growpre[4]);
                squarePrefab.GetComponent<Grow>().colortype = 4;
                squarePrefab.GetComponent<Grow>().type = SquareTypes.ICE;
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }
        else if (target == Target.TREE)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(growpre[3]);
                squarePrefab.GetComponent<Grow>().colortype = 3;
                squarePrefab.GetComponent<Grow>().type = SquareTypes.TREE;
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }
        else if (target == Target.SUISHI)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(growpre[5]);
                squarePrefab.GetComponent<Grow>().colortype = 5;
                squarePrefab.GetComponent<Grow>().type = SquareTypes.SUI;
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }
        else if (target == Target.JINGSHI)
        {
            if (c == null)
            {
                squarePrefab = Instantiate(growpre[6]);
                squarePrefab.GetComponent<Grow>().colortype = 6;
                squarePrefab.GetComponent<Grow>().type = SquareTypes.JING;
            }
            else
            {
                squarePrefab = c.gameObject;
            }
        }

        squarePrefab.transform.SetParent(growfather);
        // Placed 0.01 above the ground so it draws over the land.
        squarePrefab.transform.localPosition = this.firstSquarePosition + new Vector3(col, 0.01f, -row);
        SquarePos[row * maxCols + col] = squarePrefab.transform;
        growArray[row * maxCols + col] = squarePrefab.GetComponent<Grow>();
        GrowArr.Add(squarePrefab);
        squarePrefab.GetComponent<Grow>().row = row;
        squarePrefab.GetComponent<Grow>().col = col;
    }
    /// <summary>
    /// i indexes GrowArr, whichever of GenerateLevel or setResetMap filled it last.
    /// </summary>
    public void DestroyGrow(int i)
    {
        StartCoroutine(IEDestroyGrow(i));
    }

    private IEnumerator IEDestroyGrow(int i)
    {

        GameObject effect;
        // YellowGrow uses the effect for the current skin and, with skin 0, also turns on the soil
        // effect under ScreenTouch; every other target turns on the car's Soil effect and uses
        // effect 1, 2 or 3.
        if (target == Target.YellowGrow)
        {
            if (Instance.growno == 0)
            {
                ScreenTouch.Instance.soilpre.gameObject.SetActive(true);
                ScreenTouch.Instance.soilpre.transform.Find("Glass_01").gameObject.SetActive(true);
            }
            effect = Instantiate(texiao[growno]);
            effect.transform.position = GrowArr[i].transform.position;
        }
        else if (target == Target.XIANRENZHANG)
        {
            car.transform.Find("Effect").transform.Find("Soil").gameObject.SetActive(true);
            effect = Instantiate(texiao[1]);
            effect.transform.position = GrowArr[i].transform.position;
        }
        else if (target == Target.ICE)
        {
            car.transform.Find("Effect").transform.Find("Soil").gameObject.SetActive(true);
            effect = Instantiate(texiao[2]);
            effect.transform.position = GrowArr[i].transform.position;
        }
        else
        {
            car.transform.Find("Effect").transform.Find("Soil").gameObject.SetActive(true);
            effect = Instantiate(texiao[3]);
            effect.transform.position = GrowArr[i].transform.position;
        }
        // The tile is destroyed rather than returned to the pool, and its slot stays in GrowArr,
        // so other indices stay valid and Count keeps the original total.
        Destroy(GrowArr[i]);

        GrowNum++;
        // With 20 tiles the 10th removal passes the test (10 >= 10.0); with 21 the 11th does (11
        // >= 10.5).
        if (GrowNum >= GrowArr.Count / 2.0f)
        {
            if (isRun)
            {
                // isRun lets the slide-in happen once; later removals past the half mark skip it.
                StartCoroutine(IEskipin(p));
            }

            isOnce = true;
            // Turns off the button's Animation component; from here Update's timed wiggle moves
            // it.
            InitScript.instance.ads[p].GetComponent<Animation>().enabled = false;
        }
        else
        {
            // Before the half mark isOnce stays false, so Update does not count TimeAD down.
            isOnce = false;
        }
        // The effect stays for half a second after the tile is gone.
        yield return new WaitForSeconds(0.5f);

        Destroy(effect);



    }
    /// <summary>
    /// The parameter p hides the field of the same name. The button starts at local x =
    /// Screen.width, becomes active and slides to adskip's local x in 0.5 seconds; isOnce and isRun
    /// are set at once.
    /// </summary>
    private IEnumerator IEskipin(int p)
    {
        InitScript.instance.ads[p].transform.localPosition = new Vector3(Screen.width, InitScript.instance.ads[p].transform.localPosition.y);
        InitScript.instance.ads[p].SetActive(true);
       InitScript.instance.ads[p].transform.DOLocalMoveX(adskip.localPosition.x, 0.5f);
        isOnce = true;
            isRun = false;

        yield return new WaitForSeconds(1f); 
    }
    public void LoadLevel()
    {
        currentLevel = PlayerPrefs.GetInt("OpenLevel");
        // OpenLevel is 0 only when the key has never been written, so that case starts at level 1.
        if (currentLevel == 0)
        {
            currentLevel = 1;
        }
        LoadDataFromLocal(currentLevel);
    }

    public void LoadDataFromLocal(int currentLevel)
    {
        levelLoaded = false;

        TextAsset textAsset = Resources.Load("Levels/" + currentLevel) as TextAsset;

        // If the current level has no asset, a level from 8 to 110 is drawn (Range's int upper
        // bound is exclusive). If that one is missing too, nothing is parsed and levelLoaded stays
        // false.
        if (textAsset == null)
        {
            int randomLevel = UnityEngine.Random.Range(8, 111);
             textAsset = Resources.Load("Levels/" +randomLevel) as TextAsset;
           
        }

        if (textAsset != null)
        {
            ProcessGameDataFromString(textAsset.text);
        }

    }

    /// <summary>
    /// Each line is "SIZE cols/rows", "TARGET n", "LIMIT n" or a grid row of space-separated
    /// tokens. SIZE must come before the first grid row, because it allocates the arrays the rows
    /// write into.
    /// </summary>
    void ProcessGameDataFromString(string mapText)
    {
        string[] rows = mapText.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        int rowCounter = 0;
        foreach (string row in rows)
        {
            if (row.StartsWith("SIZE "))
            {
                string dimensions = row.Replace("SIZE", string.Empty).Trim();
                string[] sizes = dimensions.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);

                // "SIZE 9/7" gives 9 columns and 7 rows.
                maxCols = int.Parse(sizes[0]);
                maxRows = int.Parse(sizes[1]);
                squaresArray = new Cube[maxCols * maxRows];
                growArray = new Grow[maxCols * maxRows];
                this.SquarePos = new Transform[maxCols * maxRows];
                everything = new List<GameObject>();
                levelSquaresFile = new SquareBlocks[maxRows * maxCols];
                // Only the first maxRows entries of square get a new row; entries above that keep
                // whatever they held before.
                for (int i = 0; i < maxRows; i++)
                {
                    square[i] = new int[maxCols];
                }

                for (int i = 0; i < levelSquaresFile.Length; i++)
                {
                    SquareBlocks a = new SquareBlocks();
                    a.block = SquareTypes.NONE;
                    levelSquaresFile[i] = a;
                }
            }
            else if (row.StartsWith("TARGET "))
            {
                string targetValue = row.Replace("TARGET", string.Empty).Trim();
                target = (Target)int.Parse(targetValue);
            }
            else if (row.StartsWith("LIMIT "))
            {
                string num = row.Replace("LIMIT", string.Empty).Trim();
                limit = int.Parse(num);
            }
            else
            {
                // Only the first character of each token is read, so "12" reads as 1 and a
                // trailing "\r" on the last token is ignored. A row with more tokens than maxCols
                // writes into the next row's slots.
                string[] dataValues = row.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < dataValues.Length; i++)
                {
                    levelSquaresFile[rowCounter * maxCols + i].block = (SquareTypes)int.Parse(dataValues[i][0].ToString());
                }
                rowCounter++;
            }
        }
        // Runs after every line is parsed, so TargetGrow counts the GROW cells of the whole grid.
        for (int j = 0; j < maxRows; j++)
        {
            for (int i = 0; i < maxCols; i++)
            {
                if (levelSquaresFile[j * maxCols + i].block == SquareTypes.GROW)
                {
                    TargetGrow++;
                }
            }
        }
        levelLoaded = true;
    }

    /// <summary>
    /// Returns -1 on every call.
    /// </summary>
    public int GetIndex()
    {
        return -1;
    }

    /// <summary>
    /// Explicit IPool member that returns this component's transform.
    /// </summary>
    Transform IPool.transform
    {
        get { return transform; }
    }

}
