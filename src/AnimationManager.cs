/*
 * Drives the game's UI buttons and panels. Most public methods find scene objects by name or path,
 * switch them on or off, and read or write PlayerPrefs keys, while LevelManager.Instance,
 * ScreenTouch.Instance, InitScript.instance and Sound.Instance hold the shared game state they
 * change. The same component sits on many objects, and several methods branch on the host object's
 * own name (OnEnable, CloseMenu, ShowAds, ChoseCar2), so a button's behavior depends on what its
 * object is called. Level changes go through ClosePass, ClosePass1 and CloseLose, which tear down
 * the current level's cubes, roads and grow objects and have LevelManager build the next one. In
 * the car shop, ChoseCar2 records the picked tile in "carr", jiesuo2 buys that tile or puts it
 * into use under "carrs", and OpenShop redraws the tiles from those keys; gem payouts fly cloned
 * sprites along random Bezier curves with DOTween and coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AnimationManager : MonoBehaviour,IPool
{
    public static AnimationManager instance;

    /// <summary>
    /// Container whose children are the car shop tiles. OpenShop and jiesuo2 index its first 12
    /// children and other methods find tiles by name, so it needs at least 12 children. Start
    /// assigns it, so any value set in the inspector is replaced.
    /// </summary>
    public GameObject games;

    private List<bool> isLock = new List<bool>();

    /// <summary>
    /// Target slots for the eight clones that GetZuan and Share send out; indexes 0 to 7 are read,
    /// so at least eight entries are needed.
    /// </summary>
    public List<GameObject> zslist = new List<GameObject>();

    /// <summary>
    /// Template that GetZuan clones eight times; each clone starts at this object's world position.
    /// </summary>
    public GameObject zs;

    public int carx = 0;

    /// <summary>
    /// Text label of the shop's action button. ChoseCar2 writes "LV 10", "LV 25", "LV 70", "BUY" or
    /// "USE" into it, together with a grey or white color.
    /// </summary>
    public GameObject JIESUObut;

    /// <summary>
    /// Only the object named "no1" acts here: each time it is activated, wait runs CloseMenu two
    /// seconds later, which hides it again. jiesuo2 activates CarShop/no1 after a purchase, so that
    /// panel shows for two seconds.
    /// </summary>
    void OnEnable()
    {
        if (name == "no1")
        {
            wait();
        }
    }

    private void Awake()
    {
        // Each instance overwrites this static, so with the component on several objects it holds
        // the one whose Awake ran last.
        instance = this;
    }

    void Start()
    {
        // GameObject.Find returns only active objects, so CanvasGlobal must be active when Start
        // runs. The transform.Find steps after it also reach inactive children, so CarShop may
        // still be hidden. If any step finds nothing, this line throws a NullReferenceException.
        games = GameObject.Find("CanvasGlobal").transform.Find("CarShop").transform.Find("Image").transform.Find("GameObject").transform.Find("GameObject").gameObject;
        
    }

    private int x;
    // Update is called once per frame
    void Update()
    {
        
    }
    

    /// <summary>
    /// The coroutine belongs to this object. Hiding the object before the two seconds have passed
    /// stops the coroutine, and CloseMenu then never runs.
    /// </summary>
    public void wait()
    {
        StartCoroutine(waitm());
    }

    IEnumerator waitm()
    {
        yield return new WaitForSeconds(2f);
         CloseMenu();
    }

    /// <summary>
    /// Restarts play on the current level without rebuilding it. It shows Panel, hides Next, sets
    /// IsPlay and restarts the timer.
    /// </summary>
    public void Again()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        
        if (GameObject.Find("Canvas").transform.Find("Panel").gameObject.activeSelf == false)
        {
            GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(true);
        }
        else { }
        GameObject.Find("Canvas").transform.Find("Next").gameObject.SetActive(false);
        
        LevelManager.Instance.IsPlay = true;
        
        // GetInt returns 0 for a missing key, so the two tutorial objects under Canvas and Map
        // reappear only once OpenLevel has been saved as 1.
        if (PlayerPrefs.GetInt("OpenLevel") == 1)
        {
            GameObject.Find("Canvas").transform.Find("teach").gameObject.SetActive(true);
            GameObject.Find("Map").transform.Find("teach").gameObject.SetActive(true);
        }
        LevelManager.Instance.RestartTimer();
    }

    /// <summary>
    /// Shows the reward preview for the current level. The bounds are tested from the top down, so
    /// each branch covers the levels above the previous bound. Levels up to 10, 21 to 25 and 66 to
    /// 70 open the Car panel with a car sprite; levels 11 to 20, 26 to 65 and 71 to 90 open Map
    /// with the sprite for that range. For example, level 30 passes the 25 bound and lands in the
    /// up-to-35 branch, which shows Shop/juzi on Map. Levels above 90 open nothing, and levels of 0
    /// or less take the first branch.
    /// </summary>
    public void OpenCar()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        if (LevelManager.Instance.currentLevel <= 10)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Car").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Car").transform.Find("car").GetComponent<Image>();
            // Resources.Load returns null for a path it cannot find, and the as cast then leaves
            // the Image with no sprite.
            canvasImage.sprite = Resources.Load("Shop/car2", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 15)
        {
            Debug.Log(456);
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/baocai", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 20)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/boluo", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 25)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Car").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Car").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/car4", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 35)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/juzi", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 45)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/mogu", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 55)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/nangua", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 65)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/pingguo", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 70)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Car").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Car").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/car10", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 80)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/taozi", typeof(Sprite)) as Sprite;
        }
        else if (LevelManager.Instance.currentLevel <= 90)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Map").gameObject.SetActive(true);
            Image canvasImage = GameObject.Find("CanvasGlobal").transform.Find("Map").transform.Find("car").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/xigua", typeof(Sprite)) as Sprite;
        }
    }
    /// <summary>
    /// Opens the car shop and redraws the first 12 tiles from PlayerPrefs. The tile named by "carr"
    /// gets the plain frame and name plate. Any tile whose own key is 1 loses its lock. The tile
    /// named by "carrs" gets its check mark and the other frame sprite, and its car_N model is
    /// shown on the map. Level thresholds then unlock fixed tiles whatever the saved keys say.
    /// </summary>
    public void OpenShop()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        GameObject.Find("CanvasGlobal").transform.Find("CarShop").gameObject.SetActive(true);
        LevelManager.Instance.shopcamera.SetActive(true);
        // The name label under CarShop/Image/name must exist for the saved "carrs" value. If no
        // child matches, Find returns null and this line throws.
        GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(true);
        // The main canvas stays hidden while the shop camera is on. CloseMenu, run on the object
        // named CarShop, turns both back.
        LevelManager.Instance.Canvas.SetActive(false);

        // The bound is fixed at 12, so games needs at least 12 children or GetChild throws.
        for (int i = 0; i < 12; i++)
        {
            if (games.transform.GetChild(i).name == PlayerPrefs.GetString("carr"))
            {
                Image frame = games.transform.GetChild(i).transform.Find("unlock").GetComponent<Image>();
                Image namePlate = games.transform.GetChild(i).transform.Find("lock").transform.Find("name_img").GetComponent<Image>();
                

                // The tile named by "carr" is reset to the plain frame and name plate here;
                // ChoseCar2 marks a tile again when one is picked.
                frame.sprite = Resources.Load("Shop/矩形 8 拷贝 3", typeof(Sprite)) as Sprite;
                namePlate.sprite = Resources.Load("Shop/图层 58", typeof(Sprite)) as Sprite;
            }

            // Ownership is stored per tile under the tile's own name, for example key "car5" = 1.
            // jiesuo2 and GetCar write these keys.
            if (PlayerPrefs.GetInt(games.transform.GetChild(i).name) == 1)
            {
                games.transform.GetChild(i).Find("lock").gameObject.SetActive(false);
            }

            // The tile in use gets its check mark and the other frame sprite. This check comes
            // after the "carr" reset above, so a tile that is both the last pick and the one in
            // use ends with the in-use frame.
            if (games.transform.GetChild(i).name == PlayerPrefs.GetString("carrs"))
            {

                games.transform.GetChild(i).transform.Find("gou").gameObject.SetActive(true);
                Image frame = games.transform.GetChild(i).transform.Find("unlock").GetComponent<Image>();
                frame.sprite = Resources.Load("Shop/矩形 8 2贝 3", typeof(Sprite)) as Sprite;
                // car_1 is hidden first, then the model for position i + 1 is shown, so tile index
                // 0 maps to car_1 and index 4 to car_5.
                GameObject.Find("Map/che/car").transform.Find("car_" + 1).gameObject.SetActive(false);
                GameObject.Find("Map/che/car").transform.Find("car_" + (i + 1)).gameObject.SetActive(true);

            }
        }
        // Level gates unlock tiles by child index without saving any key: above 70, indexes 1, 3
        // and 9; above 25, indexes 1 and 3; above 10, index 1. Level 30, for example, unlocks
        // indexes 1 and 3. These bounds match the "LV 10", "LV 25" and "LV 70" labels that
        // ChoseCar2 shows for car2, car4 and car10.
        if (LevelManager.Instance.currentLevel > 70)
        {
            games.transform.GetChild(1).Find("lock").gameObject.SetActive(false);
            games.transform.GetChild(9).Find("lock").gameObject.SetActive(false);
            games.transform.GetChild(3).Find("lock").gameObject.SetActive(false);
        }
        else if (LevelManager.Instance.currentLevel > 25)
        {
            games.transform.GetChild(1).Find("lock").gameObject.SetActive(false);
            games.transform.GetChild(3).Find("lock").gameObject.SetActive(false);
        }
        else if (LevelManager.Instance.currentLevel > 10)
        {
            games.transform.GetChild(1).Find("lock").gameObject.SetActive(false);
        }


       
    }
    public void OpenSet()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        GameObject.Find("CanvasGlobal").transform.Find("Setting").gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the object this component sits on. When that object is named CarShop, it first turns
    /// off the shop camera, shows the main canvas again and hides the "carr" name label if it is
    /// showing. This undoes what OpenShop and ChoseCar2 turned on.
    /// </summary>
    public void CloseMenu()
    {
        Sound.Instance.PlaySound(Sound.Instance.Close);
        if (name == "CarShop")
        {
            LevelManager.Instance.shopcamera.SetActive(false);
            LevelManager.Instance.Canvas.SetActive(true);
            // The check uses activeInHierarchy, so a label under an inactive parent counts as not
            // showing and is left alone.
            if (GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carr")).gameObject.activeInHierarchy)
            {
                GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carr")).gameObject.SetActive(false);
            }
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Reward-ad callback for the AD_skip button (see ShowAds). It calls InitScript's win and sets
    /// ScreenTouch's num to 0, but does not build the next level.
    /// </summary>
    public void ClosePass2()
    {
        InitScript.instance.win();
        ScreenTouch.Instance.num = 0;
    }

    /// <summary>
    /// Moves to the next level at once, with no reward animation or ad. It resets play state and
    /// the timer display, tears down the current level, raises OpenLevel by one and builds the new
    /// level. GemSkip calls it after paying. Unlike ClosePass1, it also clears isOnce, and it
    /// clears p at the start rather than the end.
    /// </summary>
    public void ClosePass()
    {
        LevelManager.Instance.p = 0;
        LevelManager.Instance.isOnce = false;
        LevelManager.Instance.ci = 0;
        // Key "i" is reset to 0 together with LevelManager's ci.
        PlayerPrefs.SetInt("i", 0);
        PlayerPrefs.Save();
        Sound.Instance.PlaySound(Sound.Instance.Close);
        LevelManager.Instance.IsPlay = true;
        // Sets time[0] on, time[1] off and time[2]'s Text back to white. time needs at least three
        // entries, and time[2] needs a Text component.
        LevelManager.Instance.time[0].SetActive(true);
        LevelManager.Instance.time[1].SetActive(false);
        LevelManager.Instance.time[2].GetComponent<Text>().color = Color.white;
        ScreenTouch.Instance.num = 0;
        LevelManager.Instance.GrowNum = 0;
        gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(true);
        // Cubes and roads are removed through their own deleteCube and deleteRoad; grow objects
        // and the road are destroyed directly. Unity's Destroy takes effect at the end of the
        // frame, so the list entries are still there while these loops run.
        for (int i = 0; i < LevelManager.Instance.CubeArr.Count; i++)
        {
            LevelManager.Instance.CubeArr[i].GetComponent<Cube>().deleteCube();
        }
        for (int i = 0; i < ScreenTouch.Instance.RoadArr.Count; i++)
        {
            ScreenTouch.Instance.RoadArr[i].GetComponent<Road>().deleteRoad();
        }
        for (int i = 0; i < LevelManager.Instance.GrowArr.Count; i++)
        {
            Destroy(LevelManager.Instance.GrowArr[i]);
        }
        Destroy(LevelManager.Instance.road);
        // The next level comes from the saved OpenLevel, not from currentLevel. A saved 7 gives
        // level 8, which is written back and saved before the new level loads.
        LevelManager.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel");
        LevelManager.Instance.currentLevel += 1;
        PlayerPrefs.SetInt("OpenLevel",LevelManager.Instance.currentLevel);
        PlayerPrefs.Save();
        // The old lists are walked first and then replaced with new empty lists before LoadLevel
        // and GenerateLevel run.
        LevelManager.Instance.GrowArr = new List<GameObject>();
        LevelManager.Instance.CubeArr = new List<GameObject>();
        ScreenTouch.Instance.RoadArr = new List<GameObject>();
        LevelManager.Instance.LoadLevel();
        // Picks growno for the new level. Levels 16, 21, 36, 46, 56, 66, 81 and 91 get the fixed
        // values 1 to 8, and levels below 16 get 0. In each band between, Random.Range(0, n)
        // returns 0 to n - 1; draws of 10 and up map to 1, 2 and so on, and every other draw gives
        // 0, so 0 stays the most likely result. Level 40, for example, draws from 0 to 12: 10, 11
        // and 12 give 1, 2 and 3, and the other ten draws give 0. Levels above 91 match no branch,
        // so growno keeps its previous value.
        if (LevelManager.Instance.currentLevel < 16)
        {
            LevelManager.Instance.growno = 0;
        }
        else if (LevelManager.Instance.currentLevel == 16)
        {
            LevelManager.Instance.growno = 1;
        }
        else if (LevelManager.Instance.currentLevel < 21)
        {

            // Range(0, 11) has 11 outcomes, and only 10 gives growno 1, so the chance of 1 is 1 in
            // 11.
            int grownum = UnityEngine.Random.Range(0, 11);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 21)
        {
            LevelManager.Instance.growno = 2;
        }
        else if (LevelManager.Instance.currentLevel < 36)
        {

            int grownum = UnityEngine.Random.Range(0, 12);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 36)
        {
            LevelManager.Instance.growno = 3;
        }
        else if (LevelManager.Instance.currentLevel < 46)
        {

            int grownum = UnityEngine.Random.Range(0, 13);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 46)
        {
            LevelManager.Instance.growno = 4;
        }
        else if (LevelManager.Instance.currentLevel < 56)
        {

            int grownum = UnityEngine.Random.Range(0, 14);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 56)
        {
            LevelManager.Instance.growno = 5;
        }
        else if (LevelManager.Instance.currentLevel < 66)
        {

            int grownum = UnityEngine.Random.Range(0, 15);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else if (grownum == 14)
            {
                LevelManager.Instance.growno = 5;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 66)
        {
            LevelManager.Instance.growno = 6;
        }
        else if (LevelManager.Instance.currentLevel < 81)
        {

            int grownum = UnityEngine.Random.Range(0, 16);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else if (grownum == 14)
            {
                LevelManager.Instance.growno = 5;
            }
            else if (grownum == 15)
            {
                LevelManager.Instance.growno = 6;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 81)
        {
            LevelManager.Instance.growno = 7;
        }
        else if (LevelManager.Instance.currentLevel < 91)
        {

            int grownum = UnityEngine.Random.Range(0, 17);

            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else if (grownum == 14)
            {
                LevelManager.Instance.growno = 5;
            }
            else if (grownum == 15)
            {
                LevelManager.Instance.growno = 6;
            }
            else if (grownum == 16)
            {
                LevelManager.Instance.growno = 7;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }


        }
        else if (LevelManager.Instance.currentLevel == 91)
        {
            LevelManager.Instance.growno = 8;
        }

        // GenerateLevel receives the chosen growno. Afterwards the share and evaluate flags and
        // ScreenTouch's iemove are cleared, and the timer restarts.
        LevelManager.Instance.GenerateLevel(LevelManager.Instance.growno);
        LevelManager.Instance.is11Share = false;
        LevelManager.Instance.isEvaluate = false;
        ScreenTouch.Instance.iemove = null;
        LevelManager.Instance.RestartTimer();
    }
    /// <summary>
    /// Rebuilds the level the player just failed. The teardown is the same as in ClosePass, but
    /// currentLevel is set back to the saved OpenLevel without adding one, and OpenLevel is not
    /// written. p, isOnce, ci and key "i" are not changed here.
    /// </summary>
    public void CloseLose()
    {
        Sound.Instance.PlaySound(Sound.Instance.Close);
        LevelManager.Instance.IsPlay = true;
        LevelManager.Instance.time[0].SetActive(true);
        LevelManager.Instance.time[1].SetActive(false);
        LevelManager.Instance.time[2].GetComponent<Text>().color = Color.white;
        ScreenTouch.Instance.num = 0;
        LevelManager.Instance.GrowNum = 0;
        gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(true);
        for (int i = 0; i < LevelManager.Instance.CubeArr.Count; i++)
        {
            LevelManager.Instance.CubeArr[i].GetComponent<Cube>().deleteCube();
        }
        for (int i = 0; i < ScreenTouch.Instance.RoadArr.Count; i++)
        {
            ScreenTouch.Instance.RoadArr[i].GetComponent<Road>().deleteRoad();
        }
        for (int i = 0; i < LevelManager.Instance.GrowArr.Count; i++)
        {
            Destroy(LevelManager.Instance.GrowArr[i]);
        }
        Destroy(LevelManager.Instance.road);
        LevelManager.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel");
        LevelManager.Instance.GrowArr = new List<GameObject>();
        LevelManager.Instance.CubeArr = new List<GameObject>();
        ScreenTouch.Instance.RoadArr = new List<GameObject>();
        LevelManager.Instance.LoadLevel();
        // On a retry, levels 16, 21, 36 and the other fixed levels get the same growno as in
        // ClosePass. Between them, growno is drawn evenly from 0 up to the last fixed value. Level
        // 40 draws Range(0, 4), so 0, 1, 2 and 3 each come up 1 time in 4; in ClosePass, 0 comes
        // up 10 times in 13.
        if (LevelManager.Instance.currentLevel < 16)
        {
            LevelManager.Instance.growno = 0;
        }
        else if (LevelManager.Instance.currentLevel == 16)
        {
            LevelManager.Instance.growno = 1;
        }
        else if (LevelManager.Instance.currentLevel < 21)
        {

            // Range(0, 2) gives growno 0 or 1, each half the time.
            int grownum = UnityEngine.Random.Range(0, 2);
            LevelManager.Instance.growno = grownum;
        }
        else if (LevelManager.Instance.currentLevel == 21)
        {
            LevelManager.Instance.growno = 2;
        }
        else if (LevelManager.Instance.currentLevel < 36)
        {

            int grownum = UnityEngine.Random.Range(0, 3);
            LevelManager.Instance.growno = grownum;
        }
        else if (LevelManager.Instance.currentLevel == 36)
        {
            LevelManager.Instance.growno = 3;
        }
        else if (LevelManager.Instance.currentLevel < 46)
        {

            int grownum = UnityEngine.Random.Range(0, 4);
            LevelManager.Instance.growno = grownum;
        }
        else if (LevelManager.Instance.currentLevel == 46)
        {
            LevelManager.Instance.growno = 4;
        }
        else if (LevelManager.Instance.currentLevel < 56)
        {

            int grownum = UnityEngine.Random.Range(0, 5);
            LevelManager.Instance.growno = grownum;
        }
        else if (LevelManager.Instance.currentLevel == 56)
        {
            LevelManager.Instance.growno = 5;
        }
        else if (LevelManager.Instance.currentLevel < 66)
        {

            int grownum = UnityEngine.Random.Range(0, 6);
            LevelManager.Instance.growno = grownum;
        }
        else if (LevelManager.Instance.currentLevel == 66)
        {
            LevelManager.Instance.growno = 6;
        }
        else if (LevelManager.Instance.currentLevel < 81)
        {

            int grownum = UnityEngine.Random.Range(0, 7);
            LevelManager.Instance.growno = grownum;
        }
        else if (LevelManager.Instance.currentLevel == 81)
        {
            LevelManager.Instance.growno = 7;
        }
        else if (LevelManager.Instance.currentLevel < 91)
        {

            // Levels 82 to 90 draw 0 to 7, each with a chance of 1 in 8.
            int grownum = UnityEngine.Random.Range(0, 8);


            LevelManager.Instance.growno = grownum;

        }
        else if (LevelManager.Instance.currentLevel == 91)
        {
            LevelManager.Instance.growno = 8;
        }

        LevelManager.Instance.GenerateLevel(LevelManager.Instance.growno);
        LevelManager.Instance.is11Share = false;
        LevelManager.Instance.isEvaluate = false;
        ScreenTouch.Instance.iemove = null;
        LevelManager.Instance.RestartTimer();
    }

    /// <summary>
    /// The star's object name, "1" to "5", picks the rating. LevelManager's Star list needs at
    /// least five entries.
    /// </summary>
    public void evaluate(GameObject star)
    {
        int i = 0;
        if (star.name == "5")
        {
            for (i = 0; i < 5; i++)
            {
                LevelManager.Instance.Star[i].gameObject.SetActive(true);
            }
        }
        else if (star.name == "4")
        {
            for (i = 0; i < 4; i++)
            {
                LevelManager.Instance.Star[i].gameObject.SetActive(true);
            }

            // Star[4] is turned off by name here because an earlier five-star pick may have left
            // it on.
            LevelManager.Instance.Star[4].gameObject.SetActive(false);
        }
        else if (star.name == "3")
        {
            for (i = 0; i < 3; i++)
            {
                LevelManager.Instance.Star[i].gameObject.SetActive(true);
            }

            LevelManager.Instance.Star[4].gameObject.SetActive(false);
            LevelManager.Instance.Star[3].gameObject.SetActive(false);
        }
        else if (star.name == "2")
        {
            // Counting down from index 4 turns off Star[4], Star[3] and Star[2]. The loop ends
            // with i at 1, so i is set to 2 afterwards.
            for (i = 4; i > 1; i--)
            {
                LevelManager.Instance.Star[i].gameObject.SetActive(false);
            }
            LevelManager.Instance.Star[0].gameObject.SetActive(true);
            LevelManager.Instance.Star[1].gameObject.SetActive(true);
            i = 2;

        }
        else if (star.name == "1")
        {
            // Turns off Star[4] to Star[1]. The loop leaves i at 0, so i is set to 1 below.
            for (i = 4; i > 0; i--)
            {
                LevelManager.Instance.Star[i].gameObject.SetActive(false);
            }

            LevelManager.Instance.Star[0].gameObject.SetActive(true);
            i = 1;
        }
        // "star" receives i, which each branch leaves at the number of stars shown. A name outside
        // "1" to "5" changes no star and saves 0.
        PlayerPrefs.SetInt("star", i);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Shrinks the panel's Image to scale 0.4 over 0.4 s and starts IECloseReward, which hides that
    /// Image at 0.2 s, partway through the shrink.
    /// </summary>
    public void CloseReward()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        gameObject.transform.Find("Image").transform.DOScale(new Vector3(0.4f, 0.4f, 0.4f), 0.4f);
        StartCoroutine(IECloseReward());
    }

    /// <summary>
    /// Runs the prize fly-out and then resets the panel so it can be shown again. After 0.6 s the
    /// Image goes back to scale 1, and the prize goes back to local (2, 41, 0), full size and fully
    /// opaque, using 0.01 s tweens. The Rate panel opens only while key "evaluate" is still 0;
    /// Evaluate sets it to 1.
    /// </summary>
    IEnumerator IECloseReward()
    {
        yield return new WaitForSeconds(0.2f);
        transform.Find("Image").gameObject.SetActive(false);        
        var prize = "";
        // The prize is "car" at levels 11, 26 and 71, the first levels past the 10, 25 and 70
        // gates in OpenShop. Every other level uses the child named "map". Both children must
        // exist under this panel.
        if (LevelManager.Instance.currentLevel == 11 || LevelManager.Instance.currentLevel == 26||LevelManager.Instance.currentLevel==71)
        {
            prize = "car";
        }
        else
        {
            prize = "map";
        }
        // The prize moves to InitScript's shop object in 0.45 s, scales to 0.3 in 0.4 s and fades
        // out in 0.5 s. The 0.6 s wait below lasts longer than all three tweens, so the reset
        // happens after they finish.
        gameObject.transform.Find(prize).transform.DOMove(InitScript.instance.shop.transform.position, 0.45f);
        gameObject.transform.Find(prize).transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.4f);
        gameObject.transform.Find(prize).transform.GetComponent<Image>().DOFade(0f, 0.5f);
        yield return new WaitForSeconds(0.6f);
        gameObject.transform.Find("Image").transform.DOScale(new Vector3(1f, 1f, 1f), 0.01f);
        transform.Find("Image").gameObject.SetActive(true);
        gameObject.transform.Find(prize).transform.localPosition = new Vector3(2f, 41f, 0f);
        gameObject.transform.Find(prize).transform.DOScale(new Vector3(1f, 1f, 1f), 0.01f);
        gameObject.transform.Find(prize).transform.GetComponent<Image>().DOFade(1f, 0.01f);
        if (PlayerPrefs.GetInt("evaluate") == 0)
        {
            GameObject.Find("CanvasGlobal").transform.Find("Rate").gameObject.SetActive(true);
        }

        // The object is hidden last. A coroutine stops once its object is inactive, so hiding it
        // earlier would skip the resets above.
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Adds to the saved "Gems" balance. GetInt returns 0 for a missing key, so the first award
    /// starts from 0. The sign and size of gem are not checked.
    /// </summary>
    public void AddGems(int gem)
    {
        PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + gem);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Turns ads off through AdsManager, then adds gems the same way AddGems does.
    /// </summary>
    public void AddMuchGems(int gem)
    {
        AdsManager.SetRemoveAds(true);
        PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + gem);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Hides the object after 1.75 s. Share starts it so the panel stays up while the clones are
    /// flying.
    /// </summary>
    IEnumerator IECloseRewards()
    {
        yield return new WaitForSeconds(1.75f);
        gameObject.SetActive(false);

    }
    /// <summary>
    /// Opens the store rating through GameManager, hides this object and saves "evaluate" = 1,
    /// which stops IECloseReward from opening the Rate panel again.
    /// </summary>
    public void Evaluate()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        GameManager.RateGame();
        gameObject.SetActive(false);
        Debug.Log(999);
        PlayerPrefs.SetInt("evaluate", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Eight gem copies fly from gem to the zslist slots, so at least eight slots are needed. The
    /// panel closes 1.75 s later. share = 1 is saved as soon as ShareOther has been called.
    /// </summary>
    public void Share(GameObject gem)
    {
        Sound.Instance.PlaySound(Sound.Instance.getZuan);

        GameManager.ShareOther();
        

        for (int i = 0; i < 8; i++)
        {

            // The clones are parented to CanvasGlobal/Share, the same panel that holds the target
            // IEmovez11 flies them to.
            GameObject copy = Instantiate(gem, GameObject.Find("CanvasGlobal").transform.Find("Share"));
            copy.transform.position = gem.transform.position;
            copy.transform.DOMove(zslist[i].transform.position, 0.25f);
            // IEmovez11 waits 0.33 s, longer than the 0.25 s DOMove, so its curve starts from the
            // slot the clone has reached.
            StartCoroutine(IEmovez11(copy));

        }
        StartCoroutine(IECloseRewards());
        PlayerPrefs.SetInt("share", 1);
        PlayerPrefs.Save();
    }


    /// <summary>
    /// Reads the pack's num and buy/price texts with int.Parse, which throws FormatException on
    /// text that is not an integer; in that case OpenPay is never reached. The pack's object name,
    /// Pack1 to Pack6, picks the product id passed to GameManager.OpenPay, and any other name opens
    /// nothing.
    /// </summary>
    public void Buy(GameObject pack)
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        int num = int.Parse(pack.transform.Find("num").GetComponent<Text>().text);

        float price = int.Parse(pack.transform.Find("buy").transform.Find("price").GetComponent<Text>().text);
        if (pack.name == "Pack1")
        {
            GameManager.OpenPay("g240");
        }
        else if (pack.name == "Pack2")
        {
            GameManager.OpenPay("g720");
        }
        else if (pack.name == "Pack3")
        {
            GameManager.OpenPay("g1320");
        }

        else if (pack.name == "Pack4")
        {
            GameManager.OpenPay("g2880");
        }

        else if (pack.name == "Pack5")
        {
            GameManager.OpenPay("g6240");
        }

        else if (pack.name == "Pack6")
        {
            GameManager.OpenPay("g18000");
        }
    }
    /// <summary>
    /// The host object's name picks the reward callback passed to AdsManager.ShowRewardAds: AD_skip
    /// gives ClosePass2, ADdouble gives Double, CarShop gives adadd (100 gems) and get3 gives
    /// GetCar. An object with any other name starts no ad.
    /// </summary>
    public void ShowAds()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        if (gameObject.name == "AD_skip")
        {
            AdsManager.ShowRewardAds(ClosePass2);
            Debug.Log(888);
        }
        else if(gameObject.name == "ADdouble")
        {
            AdsManager.ShowRewardAds(Double);
        }

        else if (gameObject.name == "CarShop")
        {
            AdsManager.ShowRewardAds(adadd);
            Debug.Log(888);
        }

        else if (gameObject.name == "get3")
        {
            AdsManager.ShowRewardAds(GetCar);
        }
    }

    /// <summary>
    /// Grants car3 by saving its key as 1 and removing its tile's lock. It then swaps the get3
    /// button back to jiesuo and ad, undoing the swap ChoseCar2 makes for an unowned car3.
    /// </summary>
    public void GetCar()
    {
        PlayerPrefs.SetInt("car3", 1);
        GameObject.Find("CanvasGlobal/CarShop/Image/GameObject/GameObject/car3").transform.Find("lock").gameObject.SetActive(false);
        GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("jiesuo").gameObject.SetActive(true);
        GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("ad").gameObject.SetActive(true);
        GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("get3").gameObject.SetActive(false);
    }

    /// <summary>
    /// Doubles InitScript's get, the amount GetZuan adds to Gems, so it must run before GetZuan for
    /// the payout to count double. Each call doubles the amount again.
    /// </summary>
    public void Double()
    {
        InitScript.instance.get *= 2;
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Fixed payout of 100 gems; ShowAds passes this method as the callback for the CarShop ad.
    /// </summary>
    public void adadd()
    {
        AddGems(100);
    }

    public void Privacy()
    {
        GameManager.OpenPrivateURL();
    }
    /// <summary>
    /// Spends 500 gems to unlock the next tile in order. Key "Car" is both the count of tiles
    /// unlocked this way and the child index of the next one. With 620 gems and Car = 4, it pays
    /// 500, leaving 120, hides child 4's lock and saves Car = 5. With fewer than 500 gems nothing
    /// happens. Unlike jiesuo2, it does not set the tile's own ownership key.
    /// </summary>
    public void JieSuo()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        if (PlayerPrefs.GetInt("Gems") >= 500)
        {
            int carNum = PlayerPrefs.GetInt("Car");
            // The index only advances, and the gems are only paid, while a tile exists at that
            // position.
            if (games.transform.childCount > carNum)
            {
                SpendGem(500);
                Transform tile = games.transform.GetChild(carNum);
                tile.Find("lock").gameObject.SetActive(false);
                carNum++;
                PlayerPrefs.SetInt("Car", carNum);
                PlayerPrefs.Save();
            }
            Debug.Log(carNum);
        }
    }

    /// <summary>
    /// Acts on the tile last picked in ChoseCar2, whose name is stored in "carr". If that tile's
    /// ownership key is 0, it tries to buy it; otherwise it puts the tile into use by saving it in
    /// "carrs" and "carchose" and moving the check mark.
    /// </summary>
    public void jiesuo2()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        // Prices by tile name: car3 300, car5 700, car6 1300, car7 2000, car8 2500, car9 3200,
        // car11 4600 and car12 5000. Any other name leaves num at 0.
        int num = 0;
        if (PlayerPrefs.GetString("carr") == "car3")
        {
            num = 300;
        }
        else if (PlayerPrefs.GetString("carr") == "car5")
        {
            num = 700;
        }

        else if (PlayerPrefs.GetString("carr") == "car6")
        {
            num = 1300;
        }
        else if (PlayerPrefs.GetString("carr") == "car7")
        {
            num = 2000;
        }

        else if (PlayerPrefs.GetString("carr") == "car8")
        {
            num = 2500;
        }
        else if (PlayerPrefs.GetString("carr") == "car9")
        {
            num = 3200;
        }

        else if (PlayerPrefs.GetString("carr") == "car11")
        {
            num = 4600;
        }

        else if (PlayerPrefs.GetString("carr") == "car12")
        {
            num = 5000;
        }
        Debug.Log(PlayerPrefs.GetString("carr"));
        Debug.Log(PlayerPrefs.GetInt(PlayerPrefs.GetString("carr")));
        if (PlayerPrefs.GetInt(PlayerPrefs.GetString("carr")) == 0)
        {
            // car1, car2, car4 and car10 are never bought here. For those names, the name labels
            // for "carrs" and "carr" are hidden instead.
            if (PlayerPrefs.GetString("carr") != "car1" && PlayerPrefs.GetString("carr") != "car2" && PlayerPrefs.GetString("carr") != "car4" && PlayerPrefs.GetString("carr") != "car10")
            {
                // With enough gems, it pays, unlocks the tile, shows the no1 panel with the car's
                // sprite (no1 closes itself two seconds later through OnEnable) and saves the
                // ownership key. With 500 gems and car5 at 700, the coin shop opens instead and
                // its Image moves to y 94.5; CloseCoinShop moves it back to 0.
                if (PlayerPrefs.GetInt("Gems") >= num)
                {

                    Debug.Log("goumai");
                    SpendGem(num);
                    games.transform.Find(PlayerPrefs.GetString("carr")).transform.Find("lock").gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop").transform.Find("no1").gameObject.SetActive(true);
                    Image canvasImage = GameObject.Find("CanvasGlobal/CarShop/no1/car").GetComponent<Image>();
                    canvasImage.sprite = Resources.Load("Shop/" + PlayerPrefs.GetString("carr"), typeof(Sprite)) as Sprite;
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("carr"), 1);
                    PlayerPrefs.Save();
                }
                else
                {
                    OpenCoinShop();
                    GameObject.Find("CanvasGlobal").transform.Find("Shop").transform.Find("Image").transform.localPosition = new Vector3(0f, 94.5f, 0);
                }
            }
            else
            {
                GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(false);
                GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carr")).gameObject.SetActive(false);

            }

        }
        else
        {
            Debug.Log(123);
            // Clears the check mark on each of the first 12 tiles. For the tile named by "carr",
            // it swaps the map model from car_(saved carchose) to car_(i + 1), stores i in
            // LevelManager.no, and saves carchose = i + 1 and carrs = carr. For example, a match
            // at index 4 shows car_5 and saves carchose as 5.
            for (int i = 0; i < 12; i++)
            {
                Debug.Log(PlayerPrefs.GetString("carr"));
                games.transform.GetChild(i).transform.Find("gou").gameObject.SetActive(false);
                if (games.transform.GetChild(i).name == PlayerPrefs.GetString("carr"))
                {
                    Debug.Log(i);
                    // A missing "carchose" key reads as 0, so the lookup is for car_0.
                    GameObject.Find("Map/che/car").transform.Find("car_" + PlayerPrefs.GetInt("carchose")).gameObject.SetActive(false);
                    GameObject.Find("Map/che/car").transform.Find("car_" + (i + 1)).gameObject.SetActive(true);
                    LevelManager.Instance.no = i;
                    PlayerPrefs.SetInt("carchose", i + 1);
                    PlayerPrefs.SetString("carrs", PlayerPrefs.GetString("carr"));
                    PlayerPrefs.Save();
                    games.transform.GetChild(i).transform.Find("gou").gameObject.SetActive(true);
                    // The check mark starts transparent at scale 2 and tweens to opaque at scale 1
                    // over 0.2 s.
                    games.transform.GetChild(i).transform.Find("gou").GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    games.transform.GetChild(i).transform.Find("gou").transform.localScale = Vector3.one * 2;
                    games.transform.GetChild(i).transform.Find("gou").GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.2f);
                    games.transform.GetChild(i).transform.Find("gou").transform.DOScale(1f, 0.2f);
                }
            }
        }
    }
    /// <summary>
    /// Click handler placed on a shop tile, so gameObject is the tile itself. It first resets the
    /// action buttons to jiesuo and ad. For every tile except car13 to car16, it then sets the
    /// action label, restores the plain frame and name plate on the tiles named by "carr" and
    /// "carrs", marks this tile, switches the ShopCamera model and name label to it, and saves its
    /// name as "carr".
    /// </summary>
    public void ChoseCar2()
    {

        Sound.Instance.PlaySound(Sound.Instance.Click);
        GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("jiesuo").gameObject.SetActive(true);
        GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("ad").gameObject.SetActive(true);
        GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("get3").gameObject.SetActive(false);
        if (gameObject.name != "car13" && gameObject.name != "car14" && gameObject.name != "car15" && gameObject.name != "car16")
        {
            // A visible lock means the tile is not owned yet.
            if (gameObject.transform.Find("lock").gameObject.activeInHierarchy == true)
            {
                if (gameObject.name == "car2")
                {
                    Debug.Log(123);
                    JIESUObut.GetComponent<Text>().text = "LV 10";
                    // Level-gated tiles get grey text; the BUY and USE labels are white.
                    JIESUObut.GetComponent<Text>().color = new Color(0.7607843f,0.75686276f,0.7529412f);

                }
                else if (gameObject.name == "car4")
                {

                    JIESUObut.GetComponent<Text>().text = "LV 25";
                    JIESUObut.GetComponent<Text>().color = new Color(0.7607843f, 0.75686276f, 0.7529412f);
                }
                else if (gameObject.name == "car10")
                {

                    JIESUObut.GetComponent<Text>().text = "LV 70";
                    JIESUObut.GetComponent<Text>().color = new Color(0.7607843f, 0.75686276f, 0.7529412f);
                }
                else
                {


                    JIESUObut.GetComponent<Text>().text = "BUY";
                    JIESUObut.GetComponent<Text>().color = new Color(1f, 1f, 1f);

                }

                // An unowned car3 swaps jiesuo and ad for the get3 button, whose ad reward is
                // GetCar.
                if (gameObject.name == "car3" && PlayerPrefs.GetInt("car3") == 0)
                {
                    GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("jiesuo").gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("ad").gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop/Image").transform.Find("get3").gameObject.SetActive(true);
                }
                // This step is skipped until both keys hold a value. GetString returns an empty
                // string for a missing key, and the name lookups below need a real tile name.
                if (PlayerPrefs.GetString("carr") != string.Empty && PlayerPrefs.GetString("carrs") != string.Empty)
                {
                    Image lastNamePlate = games.transform.Find(PlayerPrefs.GetString("carr")).transform.Find("lock").transform.Find("name_img").GetComponent<Image>();
                    Image usedNamePlate = games.transform.Find(PlayerPrefs.GetString("carrs")).transform.Find("lock").transform.Find("name_img").GetComponent<Image>();
                    Sprite plainNamePlate = Resources.Load("Shop/图层 58", typeof(Sprite)) as Sprite;
                    lastNamePlate.sprite = plainNamePlate;
                    usedNamePlate.sprite = plainNamePlate;
                    Image lastFrame = games.transform.Find(PlayerPrefs.GetString("carr")).transform.Find("unlock").GetComponent<Image>();
                    Image usedFrame = games.transform.Find(PlayerPrefs.GetString("carrs")).transform.Find("unlock").GetComponent<Image>();
                    Sprite plainFrame = Resources.Load("Shop/矩形 8 拷贝 3", typeof(Sprite)) as Sprite;
                    lastFrame.sprite = plainFrame;
                    usedFrame.sprite = plainFrame;
                }

                Image namePlate = gameObject.transform.Find("lock").transform.Find("name_img").GetComponent<Image>();
                // A locked tile is marked through the wpk-xz2 name plate under its lock. An
                // unlocked tile is marked through the other frame sprite on unlock instead.
                namePlate.sprite = Resources.Load("Shop/wpk-xz2", typeof(Sprite)) as Sprite;

                if (PlayerPrefs.GetString("carr") != string.Empty && PlayerPrefs.GetString("carrs") != string.Empty)
                {
                    // Hides the ShopCamera model and name label of both the previous pick and the
                    // car in use, before this tile's are shown below.
                    GameObject.Find("ShopCamera").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(false);
                    GameObject.Find("ShopCamera").transform.Find(PlayerPrefs.GetString("carr")).gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carr")).gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(false);
                }
                // jiesuo2 reads only this key to know which tile to buy or put into use.
                PlayerPrefs.SetString("carr", gameObject.name);
                PlayerPrefs.Save();
            }
            else
            {
                JIESUObut.GetComponent<Text>().text = "USE";
                JIESUObut.GetComponent<Text>().color = new Color(1f, 1f, 1f);
                // Same restore as in the locked branch, in the reverse order: frames first, then
                // name plates.
                if (PlayerPrefs.GetString("carr") != string.Empty && PlayerPrefs.GetString("carrs") != string.Empty)
                {
                    Image lastFrame = games.transform.Find(PlayerPrefs.GetString("carr")).transform.Find("unlock").GetComponent<Image>();
                    Image usedFrame = games.transform.Find(PlayerPrefs.GetString("carrs")).transform.Find("unlock").GetComponent<Image>();
                    Sprite plainFrame = Resources.Load("Shop/矩形 8 拷贝 3", typeof(Sprite)) as Sprite;
                    lastFrame.sprite = plainFrame;
                    usedFrame.sprite = plainFrame;
                    Image lastNamePlate = games.transform.Find(PlayerPrefs.GetString("carr")).transform.Find("lock").transform.Find("name_img").GetComponent<Image>();
                    Image usedNamePlate = games.transform.Find(PlayerPrefs.GetString("carrs")).transform.Find("lock").transform.Find("name_img").GetComponent<Image>();
                    Sprite plainNamePlate = Resources.Load("Shop/图层 58", typeof(Sprite)) as Sprite;
                    lastNamePlate.sprite = plainNamePlate;
                    usedNamePlate.sprite = plainNamePlate;
                }
                Image frame = gameObject.transform.Find("unlock").GetComponent<Image>();
                frame.sprite = Resources.Load("Shop/矩形 8 2贝 3", typeof(Sprite)) as Sprite;
                if (PlayerPrefs.GetString("carr") != string.Empty && PlayerPrefs.GetString("carrs") != string.Empty)
                {
                    GameObject.Find("ShopCamera").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(false);
                    GameObject.Find("ShopCamera").transform.Find(PlayerPrefs.GetString("carr")).gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carr")).gameObject.SetActive(false);
                    GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(PlayerPrefs.GetString("carrs")).gameObject.SetActive(false);
                }
                PlayerPrefs.SetString("carr", gameObject.name);
                PlayerPrefs.Save();
            }
            // The ShopCamera child and the name label must be named exactly like the tile. Every
            // tile except car13 to car16 reaches this line.
            GameObject.Find("ShopCamera").transform.Find(gameObject.name).gameObject.SetActive(true);
            GameObject.Find("CanvasGlobal/CarShop/Image/name").transform.Find(gameObject.name).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Opens the Car panel. At level 10 or below, it also gives the tile at saved index "carx" the
    /// wpk frame; at higher levels it only opens the panel.
    /// </summary>
    public void GetReward()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        GameObject.Find("CanvasGlobal").transform.Find("Car").gameObject.SetActive(true);
        if (LevelManager.Instance.currentLevel <= 10)
        {
            Image canvasImage = games.transform.GetChild(PlayerPrefs.GetInt("carx")).transform.Find("unlock").GetComponent<Image>();
            canvasImage.sprite = Resources.Load("Shop/wpk", typeof(Sprite)) as Sprite;

        }
    }

    /// <summary>
    /// Selects a tile by index among the first "Car" tiles. The tile at saved "carx" first gets its
    /// frame reset. If this tile's name is car1 to car(Car), it is framed, saved as carx, and mesh
    /// CarPre[i] is put on both InitScript's car and LevelManager's car. With Car = 3 and tile
    /// car2, i is 1, so carx becomes 1 and CarPre[1] is used. A tile beyond the count only resets
    /// the old frame.
    /// </summary>
    public void ChoseCar()
    {
        int carNum = PlayerPrefs.GetInt("Car");
        Image lastFrame = games.transform.GetChild(PlayerPrefs.GetInt("carx")).transform.Find("unlock").GetComponent<Image>();
        lastFrame.sprite = Resources.Load("Shop/wpk", typeof(Sprite)) as Sprite;

        for (int i = 0; i < carNum; i++)
        {
            if (gameObject.name == "car" + (i + 1))
            {
                Image frame = gameObject.transform.Find("unlock").GetComponent<Image>();
                frame.sprite = Resources.Load("Shop/wpk-xz", typeof(Sprite)) as Sprite;
                PlayerPrefs.SetInt("carx", i);
                PlayerPrefs.Save();
                InitScript.instance.car.transform.Find("car").GetComponent<MeshFilter>().mesh = LevelManager.Instance.CarPre[i];

                LevelManager.Instance.car.transform.Find("car").GetComponent<MeshFilter>().mesh = LevelManager.Instance.CarPre[i];
                Debug.Log(PlayerPrefs.GetInt("carx"));
                break;
            }

        }

    }

    /// <summary>
    /// Subtracts without checking the balance. JieSuo and jiesuo2 compare against "Gems" before
    /// calling it.
    /// </summary>
    public void SpendGem(int gems)
    {
        PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") - gems);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Flips InitScript's isMusic and applies it to the AudioSource under Main Camera/Sound and to
    /// the musopen and musclose icons. GameObject.Find needs Main Camera to be active.
    /// </summary>
    public void SoundCon()
    {
        InitScript.instance.isMusic = !InitScript.instance.isMusic;
        if (!InitScript.instance.isMusic)
        {
            GameObject.Find("Main Camera").transform.Find("Sound").GetComponent<AudioSource>().enabled = false;
            InitScript.instance.musclose.SetActive(true);
            InitScript.instance.musopen.SetActive(false);
        }
        else if (InitScript.instance.isMusic)
        {
            GameObject.Find("Main Camera").transform.Find("Sound").GetComponent<AudioSource>().enabled = true;
            InitScript.instance.musopen.SetActive(true);
            InitScript.instance.musclose.SetActive(false);
        }
    }
    /// <summary>
    /// Flips InitScript's isVibra. When the new value is true, vibclose is shown and vibopen is
    /// hidden; when it is false, the reverse.
    /// </summary>
    public void Vibratory()
    {
        InitScript.instance.isVibra = !InitScript.instance.isVibra;
        if (InitScript.instance.isVibra)
        {
            InitScript.instance.vibclose.SetActive(true);
            InitScript.instance.vibopen.SetActive(false);
        }
        else if (!InitScript.instance.isVibra)
        {
            InitScript.instance.vibopen.SetActive(true);
            InitScript.instance.vibclose.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the Shop Image back to local (0, 0, 0), undoing the 94.5 offset jiesuo2 applies when
    /// gems fall short. It then hides this panel and shows Canvas/Gems, which OpenCoinShop hid.
    /// </summary>
    public void CloseCoinShop()
    {
        Sound.Instance.PlaySound(Sound.Instance.Close);
        GameObject.Find("CanvasGlobal").transform.Find("Shop").transform.Find("Image").transform.localPosition = new Vector3(0f, 0f, 0);
        gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Gems").gameObject.SetActive(true);
    }

    /// <summary>
    /// Pays LevelManager's skipgem, runs the win step and goes straight to ClosePass, so the next
    /// level is built without the reward flow.
    /// </summary>
    public void GemSkip()
    {
        SpendGem(LevelManager.Instance.skipgem);
        InitScript.instance.win();
        ScreenTouch.Instance.num = 0;
        ClosePass();
    }

    public void OpenCoinShop()
    {
        Sound.Instance.PlaySound(Sound.Instance.Click);
        GameObject.Find("CanvasGlobal").transform.Find("Shop").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("Gems").gameObject.SetActive(false);
    }

    /// <summary>
    /// Level-pass payout. It adds InitScript's get to Gems, sets isRun, and sends eight clones of
    /// zs from its position to the zslist slots in 0.1 s, after which each follows a curve in
    /// IEmovez. IEClosePass continues the flow after 1.8 s. The button's own Image and its child
    /// Image are disabled during the flight; ClosePass1 turns them back on.
    /// </summary>
    public void GetZuan()
    {
        Sound.Instance.PlaySound(Sound.Instance.getZuan);
        AddGems(InitScript.instance.get);
        LevelManager.Instance.isRun = true;
        for (int i = 0; i < 8; i++)
        {
            // The clones are placed under CanvasGlobal/LevelPass/zs, and ClosePass1 destroys every
            // child there.
            GameObject copy = Instantiate(zs, GameObject.Find("CanvasGlobal").transform.Find("LevelPass").transform.Find("zs"));
            copy.transform.position = zs.transform.position;
            // The move takes 0.1 s, the same as the delay in IEmovez, so the curve starts from
            // where the move ends.
            copy.transform.DOMove(zslist[i].transform.position, 0.1f);
            StartCoroutine(IEmovez(copy));
        }
        StartCoroutine(IEClosePass());

        gameObject.GetComponent<Image>().enabled = false;
        gameObject.transform.Find("Image").GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Moves one clone along a cubic Bezier from its local position after 0.1 s to the local
    /// position of LevelPass/zs2. The two middle points bend the path. The first is the start moved
    /// left by a random whole number from Screen.width / 8 up to Screen.width / 2 (exclusive); the
    /// second is the end moved left by half the width and down by 0.7 of the height. On a 1080 x
    /// 1920 screen, that is a left shift of 135 to 539 and an end offset of (540, 1344).
    /// </summary>
    IEnumerator IEmovez(GameObject zs)
    {
        yield return new WaitForSeconds(0.1f);
        Vector3 start = zs.transform.localPosition;
        // GameObject.Find with a path finds only active objects, so LevelPass and zs2 must be
        // active when each clone starts.
        Vector3 end = GameObject.Find("CanvasGlobal/LevelPass/zs2").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        // Range(30, 60) gives 30 to 59 steps, so step lies between about 0.017 and 0.033. t grows
        // by step after each wait of step seconds, so a flight lasts about one second whatever the
        // step count.
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 8; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            // lpbut and rewardbut become true once t reaches 0.8, before the flight ends;
            // ClosePass1 sets them back to false.
            if (t >= 0.8f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
            }
            // When t reaches 1, the clone is destroyed after 0.01 s and the loop ends. The last
            // point drawn is at a t just below 1, not exactly at the end.
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }

    /// <summary>
    /// Same flight as IEmovez, but after a 0.5 s delay and without the change at 0.8: lpbut and
    /// rewardbut become true only when t reaches 1. IEmovez3 and IEmovez4 below have the same body.
    /// </summary>
    IEnumerator IEmovez2(GameObject zs)
    {
        yield return new WaitForSeconds(0.5f);
        Vector3 start = zs.transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/LevelPass/zs2").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }
    IEnumerator IEmovez3(GameObject zs)
    {
        yield return new WaitForSeconds(0.5f);
        Vector3 start = zs.transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/LevelPass/zs2").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }
    IEnumerator IEmovez4(GameObject zs)
    {
        yield return new WaitForSeconds(0.5f);
        Vector3 start = zs.transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/LevelPass/zs2").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }

    /// <summary>
    /// Share's version of the flight. It waits 0.33 s and curves toward the local position of
    /// CanvasGlobal/Share/zs, and it still sets LevelManager's lpbut and rewardbut when the clone
    /// lands.
    /// </summary>
    IEnumerator IEmovez11(GameObject zs)
    {
        yield return new WaitForSeconds(0.33f);
        Vector3 start = zs.transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/Share/zs").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }

    /// <summary>
    /// Unlike IEmovez11, the curve starts from the local position of Share/Image/Gem/zs_img, not
    /// from the clone, so the clone jumps there on its first frame. The delays of 0.1, 0.2 and 0.3
    /// s in this and the next two coroutines make clones started together leave one after another.
    /// </summary>
    IEnumerator IEmovez21(GameObject zs)
    {
        yield return new WaitForSeconds(0.1f);
        Vector3 start = GameObject.Find("CanvasGlobal/Share/Image/Gem/zs_img").transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/Share/zs").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }
    IEnumerator IEmovez31(GameObject zs)
    {
        yield return new WaitForSeconds(0.2f);
        Vector3 start = GameObject.Find("CanvasGlobal/Share/Image/Gem/zs_img").transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/Share/zs").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }
    IEnumerator IEmovez41(GameObject zs)
    {
        yield return new WaitForSeconds(0.3f);
        Vector3 start = GameObject.Find("CanvasGlobal/Share/Image/Gem/zs_img").transform.localPosition;
        Vector3 end = GameObject.Find("CanvasGlobal/Share/zs").transform.localPosition;
        Bezier curve = new Bezier(start, start - new Vector3(UnityEngine.Random.Range(Screen.width / 8, Screen.width / 2), 0f, 0f), end - new Vector3(Screen.width / 2, Screen.height * 0.7f, 0f), end);

        float t = 0f;
        float step = 1f / UnityEngine.Random.Range(30, 60);
        while (true)
        {
            for (int i = 0; i < 10; i++)
            {
                zs.transform.localPosition = curve.GetPointAtTime(t);

            }
            t = t + step;
            yield return new WaitForSeconds(step);
            if (t >= 1f)
            {
                LevelManager.Instance.lpbut = true;
                LevelManager.Instance.rewardbut = true;
                UnityEngine.Object.Destroy(zs, 0.01f);
                break;
            }
        }
    }
    /// <summary>
    /// Waits 1.8 s, longer than the clones' flight of about 1.1 s, then moves on. On even levels
    /// above 3 (4, 6, 8 and so on), a full-screen ad is shown with ClosePass1 as its callback.
    /// Level 2 and odd levels call ClosePass1 directly.
    /// </summary>
    IEnumerator IEClosePass()
    {
        yield return new WaitForSeconds(1.8f);

        if (LevelManager.Instance.currentLevel % 2 == 0 && LevelManager.Instance.currentLevel > 3)
        {
            AdsManager.ShowFullAds(ClosePass1, true);
            Debug.Log(456456);
        }
        else
        {
            ClosePass1();
        }
    }

    /// <summary>
    /// Closes the level-pass panel and builds the next level. It first restores the wheel, the
    /// Image and this button's images for the next showing, hides LevelPass, destroys the flown
    /// clones, shows Canvas/Gems, and resets lpbut, rewardbut, ci and key "i". The rest matches
    /// ClosePass: OpenLevel goes up by one and growno is drawn from the same table, with p cleared
    /// at the end.
    /// </summary>
    public void ClosePass1()
    {
        // These GameObject.Find("LevelPass") calls must come before LevelPass is hidden, because
        // GameObject.Find skips inactive objects. The later lookups use transform.Find, which
        // still reaches it.
        GameObject.Find("LevelPass").transform.Find("wheel").gameObject.SetActive(true);
        GameObject.Find("LevelPass").transform.Find("Image").gameObject.SetActive(true);
        gameObject.GetComponent<Image>().enabled = true;
        gameObject.transform.Find("Image").GetComponent<Image>().enabled = true;
        GameObject.Find("LevelPass").SetActive(false);

        // Destroy is deferred to the end of the frame, so childCount and the indexes do not change
        // during the loop and every child is destroyed.
        for (int i = 0; i < GameObject.Find("CanvasGlobal").transform.Find("LevelPass").transform.Find("zs").childCount; i++)
        {
            Destroy(GameObject.Find("CanvasGlobal").transform.Find("LevelPass").transform.Find("zs").GetChild(i).gameObject);
        }

        GameObject.Find("Canvas").transform.Find("Gems").gameObject.SetActive(true);
        LevelManager.Instance.lpbut = false;
        LevelManager.Instance.rewardbut = false;
        LevelManager.Instance.ci = 0;
        PlayerPrefs.SetInt("i", 0);
        PlayerPrefs.Save();
        LevelManager.Instance.IsPlay = true;
        LevelManager.Instance.time[0].SetActive(true);
        LevelManager.Instance.time[1].SetActive(false);
        LevelManager.Instance.time[2].GetComponent<Text>().color = Color.white;
        ScreenTouch.Instance.num = 0;
        LevelManager.Instance.GrowNum = 0;
        gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(true);
        for (int i = 0; i < LevelManager.Instance.CubeArr.Count; i++)
        {
            LevelManager.Instance.CubeArr[i].GetComponent<Cube>().deleteCube();
        }
        for (int i = 0; i < ScreenTouch.Instance.RoadArr.Count; i++)
        {
            ScreenTouch.Instance.RoadArr[i].GetComponent<Road>().deleteRoad();
        }
        for (int i = 0; i < LevelManager.Instance.GrowArr.Count; i++)
        {
            Destroy(LevelManager.Instance.GrowArr[i]);
        }
        Destroy(LevelManager.Instance.road);
        // As in ClosePass, the new level is the saved OpenLevel plus one, saved before LoadLevel
        // runs.
        LevelManager.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel");
        LevelManager.Instance.currentLevel += 1;
        PlayerPrefs.SetInt("OpenLevel", LevelManager.Instance.currentLevel);
        PlayerPrefs.Save();
        LevelManager.Instance.GrowArr = new List<GameObject>();
        LevelManager.Instance.CubeArr = new List<GameObject>();
        ScreenTouch.Instance.RoadArr = new List<GameObject>();
        LevelManager.Instance.LoadLevel();
        // Same table as ClosePass: the fixed values 1 to 8 at levels 16, 21, 36, 46, 56, 66, 81
        // and 91, and between them draws in which only the top values map above 0.
        if (LevelManager.Instance.currentLevel < 16)
        {
            LevelManager.Instance.growno = 0;
        }
        else if (LevelManager.Instance.currentLevel == 16)
        {
            LevelManager.Instance.growno = 1;
        }
        else if (LevelManager.Instance.currentLevel < 21)
        {

            int grownum = UnityEngine.Random.Range(0, 11);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 21)
        {
            LevelManager.Instance.growno = 2;
        }
        else if (LevelManager.Instance.currentLevel < 36)
        {

            int grownum = UnityEngine.Random.Range(0, 12);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 36)
        {
            LevelManager.Instance.growno = 3;
        }
        else if (LevelManager.Instance.currentLevel < 46)
        {

            int grownum = UnityEngine.Random.Range(0, 13);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 46)
        {
            LevelManager.Instance.growno = 4;
        }
        else if (LevelManager.Instance.currentLevel < 56)
        {

            int grownum = UnityEngine.Random.Range(0, 14);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 56)
        {
            LevelManager.Instance.growno = 5;
        }
        else if (LevelManager.Instance.currentLevel < 66)
        {

            int grownum = UnityEngine.Random.Range(0, 15);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else if (grownum == 14)
            {
                LevelManager.Instance.growno = 5;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 66)
        {
            LevelManager.Instance.growno = 6;
        }
        else if (LevelManager.Instance.currentLevel < 81)
        {

            int grownum = UnityEngine.Random.Range(0, 16);
            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else if (grownum == 14)
            {
                LevelManager.Instance.growno = 5;
            }
            else if (grownum == 15)
            {
                LevelManager.Instance.growno = 6;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 81)
        {
            LevelManager.Instance.growno = 7;
        }
        else if (LevelManager.Instance.currentLevel < 91)
        {

            // Levels 82 to 90 use Range(0, 17): draws 10 to 16 give growno 1 to 7, each 1 in 17,
            // and 0 comes up 10 times in 17.
            int grownum = UnityEngine.Random.Range(0, 17);

            if (grownum == 10)
            {
                LevelManager.Instance.growno = 1;
            }
            else if (grownum == 11)
            {
                LevelManager.Instance.growno = 2;
            }
            else if (grownum == 12)
            {
                LevelManager.Instance.growno = 3;
            }
            else if (grownum == 13)
            {
                LevelManager.Instance.growno = 4;
            }
            else if (grownum == 14)
            {
                LevelManager.Instance.growno = 5;
            }
            else if (grownum == 15)
            {
                LevelManager.Instance.growno = 6;
            }
            else if (grownum == 16)
            {
                LevelManager.Instance.growno = 7;
            }
            else
            {
                LevelManager.Instance.growno = 0;
            }
        }
        else if (LevelManager.Instance.currentLevel == 91)
        {
            LevelManager.Instance.growno = 8;
        }

        // After GenerateLevel, p is cleared along with the share and evaluate flags; ClosePass
        // clears p at its start instead.
        LevelManager.Instance.GenerateLevel(LevelManager.Instance.growno);
        LevelManager.Instance.is11Share = false;
        LevelManager.Instance.isEvaluate = false;
        LevelManager.Instance.p = 0;
        ScreenTouch.Instance.iemove = null;
        LevelManager.Instance.RestartTimer();
    }

    /// <summary>
    /// IPool member; this component always reports -1.
    /// </summary>
    public int GetIndex()
    {
        return -1;
    }

    /// <summary>
    /// Explicit IPool implementation that returns the component's own transform.
    /// </summary>
    Transform IPool.transform => transform;
}
