/*
 * Drives the player's car across a grid level held in LevelManager.Instance.square, where 1 marks
 * a wall and a single 2 marks the car's cell. HandleMouseInput turns mouse axis motion into a
 * direction code and starts IEmoveball, and the iemove field stops a second slide from starting
 * while one runs. IEmoveball slides the car one cell at a time up to the next wall. At each cell
 * it calls move, which swaps any grow object there for a road piece and calls
 * InitScript.instance.win once num reaches GrowArr.Count. ZhuangQiang and IEcolor end each slide
 * with a scale bounce, effect cleanup and a trail fade.
 */
using DG.Tweening;
using MoreMountains.NiceVibrations;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScreenTouch : MonoBehaviour, IPool
{
    public GameObject car;
    public GameObject roads;
    public List<GameObject> RoadArr = new List<GameObject>();
    public Transform RoadFather;
    private Vector2 curMousePosition = Vector2.zero;
    private Vector2 _prevPosition;
    float swipeThreshold = 40;
    Vector2 firstV;
    Vector2 deltaV = new Vector2();
    float currentTime;
    float speed = 0;
    /// <summary>
    /// Base speed of a slide in units per second. IEmoveball adds a local term to it that grows by
    /// 1.5 on every step, so the car speeds up over the whole slide.
    /// </summary>
    float startspeed = 4;
    public static ScreenTouch Instance;
    /// <summary>
    /// Count of grow objects collected so far. move increments it and compares it with
    /// LevelManager.Instance.GrowArr.Count to detect the win.
    /// </summary>
    public int num;
    public GameObject next;
    public GameObject Soil;
    public GameObject soilpre;
    public GameObject soilpre2;
    public GameObject Soil3;
    public GameObject soilpre3;
    /// <summary>
    /// Trail prefabs. Each slide picks one by LevelManager.Instance.no.
    /// </summary>
    public List<GameObject> Soil2 = new List<GameObject>();
    bool isFirst;
    /// <summary>
    /// Grow objects collected during the current slide. IEmoveball resets it to 0, and move uses
    /// its parity to play a pickup sound on every other pickup.
    /// </summary>
    public int x1;
    /// <summary>
    /// One flag per direction. After a slide in a direction vibrates, that direction's flag is
    /// cleared and the other three are set. A repeated slide the same way then plays no move sound
    /// and gives no second vibration or burst. The flags change only while
    /// InitScript.instance.isVibra is false.
    /// </summary>
    private bool isLeft = true;
    private bool isRight = true;
    private bool isTop = true;
    private bool isBottom = true;
    private static AndroidJavaObject AndroidVibrator;
    private static AndroidJavaClass VibrationEffectClass;
    private static AndroidJavaObject VibrationEffect;
    private static bool iOSHapticsInitialized;
    private void Awake()
    {
        Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        scrollerwheel();
    }
    /// <summary>
    /// Returns true whatever the platform.
    /// </summary>
    public static bool Android()
    {
        return true;

    }

    /// <summary>
    /// Handle of the running slide, or null when idle. Every branch of HandleMouseInput starts a
    /// slide only when this is null, and IEmoveball clears it at its end.
    /// </summary>
    public IEnumerator iemove = null;
    public void scrollerwheel()
    {
    }

    /// <summary>
    /// Branches are tried in order: first both axes past the cutoff, in each sign combination, then
    /// one axis alone. In the diagonal cases the larger magnitude decides between horizontal and
    /// vertical. Example at Time.deltaTime 0.016, where the cutoff is 0.64: Mouse X 1.0 with Mouse
    /// Y 0.8 passes the first test, and X is larger, giving code 2. Mouse X 0.3 with Mouse Y -0.9
    /// fails every test until the negative Y-only branch, giving code 4.
    /// </summary>
    public void HandleMouseInput()
    {
        // Runs on every call, so while OpenLevel is 1 both teach objects are looked up by name and
        // hidden each time.
        if (PlayerPrefs.GetInt("OpenLevel")==1)
        {
           GameObject.Find("Canvas").transform.Find("teach").gameObject.SetActive(false);
            GameObject.Find("Map").transform.Find("teach").gameObject.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            Debug.LogError("");
        }
        // The threshold scales with frame time. At 60 fps, 40 needs about 0.67 axis units in
        // one frame. Direction codes: 1 is -X, 2 is +X, 3 is +Z (row decreasing), 4 is -Z (row
        // increasing).
        if (Input.GetAxis("Mouse X") > swipeThreshold * Time.deltaTime && Input.GetAxis("Mouse Y") > swipeThreshold * Time.deltaTime)
        {
            // In this and the other diagonal branches, equal magnitudes fall to the vertical code.
            if (Input.GetAxis("Mouse X") > Input.GetAxis("Mouse Y"))
            {
                if (iemove == null)
                {
                    iemove = IEmoveball(2);
                    StartCoroutine(iemove);
                }
                

            }
            else
            {
                if (iemove == null)
                {
                    iemove = IEmoveball(3);
                    StartCoroutine(iemove);
                }
               
            }
        }
        else if (Input.GetAxis("Mouse X") > swipeThreshold * Time.deltaTime && Input.GetAxis("Mouse Y") < -swipeThreshold * Time.deltaTime)
        {
            if (Input.GetAxis("Mouse X") > Math.Abs(Input.GetAxis("Mouse Y")))
            {
                if (iemove == null)
                {
                    iemove = IEmoveball(2);
                    StartCoroutine(iemove);
                }


            }
            else
            {
                if (iemove == null)
                {
                    iemove = IEmoveball(4);
                    StartCoroutine(iemove);
                }
            }
        }
        else if (Input.GetAxis("Mouse X") > swipeThreshold * Time.deltaTime)
        {
            if (iemove == null)
            {

                iemove = IEmoveball(2);
                StartCoroutine(iemove);
            }
        }
        else if (Input.GetAxis("Mouse X") < -swipeThreshold * Time.deltaTime && Input.GetAxis("Mouse Y") < -swipeThreshold * Time.deltaTime)
        {
            if (Math.Abs(Input.GetAxis("Mouse X")) > Math.Abs(Input.GetAxis("Mouse Y")))
            {
                if (iemove == null)
                {
                    iemove = IEmoveball(1);
                    StartCoroutine(iemove);
                }


            }
            else
            {
                if (iemove == null)
                {
                    iemove = IEmoveball(4);
                    StartCoroutine(iemove);
                }
            }
        }
        else if (Input.GetAxis("Mouse X") < -swipeThreshold * Time.deltaTime && Input.GetAxis("Mouse Y") > swipeThreshold * Time.deltaTime)
        {
            if (Math.Abs(Input.GetAxis("Mouse X")) > Input.GetAxis("Mouse Y"))
            {
                if (iemove == null)
                {

                    iemove = IEmoveball(1);
                    StartCoroutine(iemove);
                }


            }
            else
            {
                if (iemove == null)
                {

                    iemove = IEmoveball(3);
                    StartCoroutine(iemove);
                }
            }
        }
        else if (Input.GetAxis("Mouse X") < -swipeThreshold * Time.deltaTime)
        {
            if (iemove == null)
            {
                iemove = IEmoveball(1);
                StartCoroutine(iemove);
            }
        }
        else if (Input.GetAxis("Mouse Y") < -swipeThreshold * Time.deltaTime)
        {
            if (iemove == null)
            {
                iemove = IEmoveball(4);
                StartCoroutine(iemove);
            }
        }
        else if (Input.GetAxis("Mouse Y") > swipeThreshold * Time.deltaTime)
        {
            if (iemove == null)
            {
                iemove = IEmoveball(3);
                StartCoroutine(iemove);
            }
        }

    }
    /// <summary>
    /// direction is a code from 1 to 4. The single 2 in square is found in row-major order and
    /// cleared. Each branch then writes 2 on the cell next to the wall it will stop at, so exactly
    /// one 2 exists between slides.
    /// </summary>
    private IEnumerator IEmoveball(int direction)
    {
        // After the search, row and col hold the car's cell. The outer break fires only on a
        // match, so a row with no 2 leaves col at maxCols and the search moves on to the next row.
        int col = 0;
        int row = 0;

        for (row = 0; row < LevelManager.Instance.maxRows; row++)//检测起始位置
        {
            for (col = 0; col < LevelManager.Instance.maxCols; col++)
            {
                if (LevelManager.Instance.square[row][col] == 2)
                {
                    break;
                }
            }
            if (col != LevelManager.Instance.maxCols && LevelManager.Instance.square[row][col] == 2)
            {
                LevelManager.Instance.square[row][col] = 0;
                break;
            }
        }
        LevelManager.Instance.square[row][col] = 0;
        bool isMove = true;
        // Number of cells from the car to the wall in the chosen direction. It stays 1 if the scan
        // finds no wall.
        int distance = 1;
        x1 = 0;
        if (direction == 1)
        {
            if(isLeft)
            {
                Sound.Instance.PlaySound(Sound.Instance.move);
            }
                
             // Soil is spawned hidden, and move shows it on a pickup when growno is 0. The Soil2
             // trail is shown at once. Both sit under Map/che/Effect and are destroyed by
             // ZhuangQiang, or by move on the win.
             soilpre=Instantiate(Soil, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre.SetActive(false);
            soilpre2 = Instantiate(Soil2[LevelManager.Instance.no], GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre2.SetActive(true);
            // Faces the car along -X. Each branch sets its own rotation.
            car.transform.eulerAngles = new Vector3(-90, 90, 90);
            int cols;
            // Scan from the car toward the wall. distance counts the cells to the wall, so the car
            // crosses distance - 1 cells. Example: a wall 4 columns away gives 4 and 3 cells moved.
            for (cols = col; cols >= 0; cols--)//检测移动终点   
            {
                if (LevelManager.Instance.square[row][cols] == 1)
                {
                    distance = col - cols;
                    LevelManager.Instance.square[row][cols + 1] = 2;
                    break;
                }
            }
            // Shadows the speed field and starts at 1 for every slide. It is not reset between
            // cells, so the car keeps accelerating. The first step covers 5 × deltaTime, the next
            // 6.5 × deltaTime, then 8 × deltaTime.
            float speed = 1;
            // Each pass advances one cell, ending on the stopping cell at cols + 1.
            while (col > cols + 1)//开始移动
            {
                col--;
                // Steps until the car is within 7 × deltaTime of the target cell's X, waiting 0.01
                // s between steps. The position is then snapped exactly onto the cell.
                while (car.transform.position.x > LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.x + 7 * Time.deltaTime)
                {
                    car.transform.position -= new Vector3(startspeed + speed, 0, 0) * Time.deltaTime;
                    speed += 1.5f;

                    if (isMove)
                    {
                        // Runs once per slide. The stretch grows with distance: 5 gives X
                        // scale 2.0 over 0.5 s. ZhuangQiang undoes it.
                        car.transform.Find("car").DOScaleX(0.4f * distance, 0.1f * distance);
                        isMove = false;
                    }
                    yield return new WaitForSeconds(0.01f);
                }

                car.transform.position = new Vector3(LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.x, car.transform.position.y, car.transform.position.z);
                // Marks the cell as passed in the level data before any grow object on it is
                // collected.
                LevelManager.Instance.levelSquaresFile[row * LevelManager.Instance.maxCols + col].block = SquareTypes.NONE;
                // Only GrowArr indices from this cell's flat index down to 0 are tried here, and
                // move ignores indices at or past GrowArr.Count. Directions 2 and 4 try every
                // index instead.
                for (int i = row * LevelManager.Instance.maxCols + col; i >= 0; i--)
                {
                    move(row, col, i);
                    if (LevelManager.Instance.GrowArr.Count == num)
                    {
                        break;
                    }
                }
                // Ends the slide once move has counted the last grow.
                if (LevelManager.Instance.GrowArr.Count == num)
                {
                    break;
                }
            }
            // Runs when the car reaches the wall or the last grow is taken.
            ZhuangQiang();
            // Vibrates and spawns a Soil3 burst that is destroyed after 0.5 s, then swaps the
            // direction flags.
            if(!InitScript.instance.isVibra&&isLeft)
            {
                ZhenDong();
                isLeft = false;
                isRight = true;
                isTop = true;
                isBottom = true;
                soilpre3 = Instantiate(Soil3, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
                soilpre3.SetActive(true);
                Destroy(soilpre3, 0.5f);
            }

        }
        else if (direction == 2)
        {
            if (isRight)
            {
                Sound.Instance.PlaySound(Sound.Instance.move);
            }
               

           soilpre= Instantiate(Soil, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre.SetActive(false);
            soilpre2 = Instantiate(Soil2[LevelManager.Instance.no], GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre2.SetActive(true);
            car.transform.eulerAngles = new Vector3(-90, -90, 90);
            int cols;
            // Scans right. distance is the column gap to the wall, and the 2 goes just left of the
            // wall.
            for (cols = col; cols < LevelManager.Instance.maxCols; cols++)//检测移动终点
            {
  
                if (LevelManager.Instance.square[row][cols] == 1)
                {
                    distance = cols - col;
                    LevelManager.Instance.square[row][cols - 1] = 2;
                    break;

                }
            }
            float speed = 1;
            while (col < cols - 1)//开始移动
            {
                col++;


                while (car.transform.position.x < LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.x - 7 * Time.deltaTime)
                {
                    // Key A only writes an empty error log entry and does not change the slide.
                    if (Input.GetKeyDown(KeyCode.A))
                    {
                        Debug.LogError("");
                    }
                    car.transform.position += new Vector3(startspeed + speed, 0, 0) * Time.deltaTime;
                    speed += 1.5f;
                    if (isMove)
                    {
                        car.transform.Find("car").DOScaleX(0.4f * distance, 0.1f * distance);
                        isMove = false;
                    }
                    yield return new WaitForSeconds(0.01f);

                }

                car.transform.position = new Vector3(LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.x, car.transform.position.y, car.transform.position.z);
                LevelManager.Instance.levelSquaresFile[row * LevelManager.Instance.maxCols + col].block = SquareTypes.NONE;
                // Tries every index from 0 to maxRows × maxCols inclusive. move ignores indices at
                // or past GrowArr.Count.
                for (int t = 0; t <= LevelManager.Instance.maxRows * LevelManager.Instance.maxCols; t++)
                {
                    move(row, col, t);
                    if (LevelManager.Instance.GrowArr.Count == num)
                    {

                        break;
                    }
                }
                if (LevelManager.Instance.GrowArr.Count == num)
                {
                    break;
                }
            }
            ZhuangQiang();
            if (!InitScript.instance.isVibra && isRight)
            {
                ZhenDong();
                isLeft = true;
                isRight = false;
                isTop = true;
                isBottom = true;
                soilpre3 = Instantiate(Soil3, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
                soilpre3.SetActive(true);
                Destroy(soilpre3, 0.5f);
            }
        }
        else if (direction == 3)
        {
            if (isTop)
            {
                Sound.Instance.PlaySound(Sound.Instance.move);
            }
            soilpre = Instantiate(Soil, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre.SetActive(false);
            soilpre2 = Instantiate(Soil2[LevelManager.Instance.no], GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre2.SetActive(true);
            car.transform.eulerAngles = new Vector3(-90, 0, -90);
            int rows;
            // Scans toward lower rows, which lie at larger Z, since the car moves +Z here.
            for (rows = row; rows >= 0; rows--)//检测移动终点
            {
                if (LevelManager.Instance.square[rows][col] == 1)
                {
                    distance = row - rows;
                    LevelManager.Instance.square[rows + 1][col] = 2;

                    break;

                }
            }
            float speed = 1;
            while (row > rows + 1)//开始移动
            {
                row--;

                // Compares Z instead of X, with the same 7 × deltaTime tolerance.
                while (car.transform.position.z < LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.z - 7 * Time.deltaTime)
                {
                    if (Input.GetKeyDown(KeyCode.A))
                    {
                        Debug.LogError("");
                    }
                    car.transform.position += new Vector3(0, 0, startspeed + speed) * Time.deltaTime;
                    speed += 1.5f;
                    if (isMove)
                    {
                        car.transform.Find("car").DOScaleX(0.4f * distance, 0.1f * distance);
                        isMove = false;
                    }
                    yield return new WaitForSeconds(0.01f);
                }
                car.transform.position = new Vector3(car.transform.position.x, car.transform.position.y, LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.z);
                LevelManager.Instance.levelSquaresFile[row * LevelManager.Instance.maxCols + col].block = SquareTypes.NONE;
                for (int i = row * LevelManager.Instance.maxCols + col; i >= 0; i--)
                {
                    move(row, col, i);
                    if (LevelManager.Instance.GrowArr.Count == num)
                    {
                        break;
                    }
                }
                if (LevelManager.Instance.GrowArr.Count == num)
                {

                    break;
                }
            }

            ZhuangQiang();
            if (!InitScript.instance.isVibra && isTop)
            {
                ZhenDong();
                isLeft = true;
                isRight = true;
                isTop = false;
                isBottom = true;
                soilpre3 = Instantiate(Soil3, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
                soilpre3.SetActive(true);
                Destroy(soilpre3, 0.5f);
            }

        }
        else if (direction == 4)
        {
            if (isBottom)
            {
                Sound.Instance.PlaySound(Sound.Instance.move);
            }

            soilpre = Instantiate(Soil, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre.SetActive(false);
            soilpre2 = Instantiate(Soil2[LevelManager.Instance.no], GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
            soilpre2.SetActive(true);
            car.transform.eulerAngles = new Vector3(-90, 0, 90);
            int rows;
            // Scans toward higher rows. The 2 goes on the row just before the wall.
            for (rows = row; rows < LevelManager.Instance.maxRows; rows++)//检测移动终点
            {
                if (LevelManager.Instance.square[rows][col] == 1)
                {
                    distance = rows - row;
                    LevelManager.Instance.square[rows - 1][col] = 2;
                    break;
                }
            }
            float speed = 1;

            while (row < rows - 1)//开始移动
            {
                row++;


                while (car.transform.position.z > LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.z + 7 * Time.deltaTime)
                {
                    if (Input.GetKeyDown(KeyCode.A))
                    {
                        Debug.LogError("");
                    }
                    car.transform.position -= new Vector3(0, 0, startspeed + speed) * Time.deltaTime;
                    speed += 1.5f;
                    if (isMove)
                    {
                        car.transform.Find("car").DOScaleX(0.4f * distance, 0.1f * distance);
                        isMove = false;
                    }
                    yield return new WaitForSeconds(0.01f);

                }
                car.transform.position = new Vector3(car.transform.position.x, car.transform.position.y, LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col].position.z);
                LevelManager.Instance.levelSquaresFile[row * LevelManager.Instance.maxCols + col].block = SquareTypes.NONE;
                for (int i = 0; i <= LevelManager.Instance.maxRows * LevelManager.Instance.maxCols; i++)
                {
                    move(row, col, i);
                    if (LevelManager.Instance.GrowArr.Count == num)
                    {
                        break;
                    }
                }
                if (LevelManager.Instance.GrowArr.Count == num)
                {
                    break;
                }
            }
            ZhuangQiang();
            if (!InitScript.instance.isVibra&&isBottom)
            {
                ZhenDong();
                soilpre3 = Instantiate(Soil3, GameObject.Find("Map").transform.Find("che").transform.Find("Effect").transform);
                soilpre3.SetActive(true);
                Destroy(soilpre3, 0.5f);
                isLeft = true;
                isRight = true;
                isTop = true;
                isBottom = false;
            }
        }
        // Clearing iemove after this short wait is what lets HandleMouseInput start the next
        // slide.
        yield return new WaitForSeconds(0.01f);
        iemove = null;
    }

    /// <summary>
    /// Checks whether GrowArr[i] sits on the car's current cell by comparing its transform with
    /// SquarePos for that cell. On a match it places a road there and points SquarePos at the road,
    /// so later checks on this cell compare against the road. It then asks LevelManager to destroy
    /// the grow and counts it in num.
    /// </summary>
    public void move(int row, int col, int i)
    {

        if (LevelManager.Instance.GrowArr.Count > i && LevelManager.Instance.GrowArr[i] != null && LevelManager.Instance.GrowArr[i].transform == LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col])
        {
            x1++;
            // When growno is 0, a pickup shows the soil effect and uses the Grow sound. Other
            // values use the Fruit sound.
            if (LevelManager.Instance.growno == 0)
            {
                soilpre.SetActive(true);

            }
            // Only odd counts play a sound, so 4 pickups in one slide play it on the 1st and 3rd.
            if (x1 % 2 == 1)
            {
                if (LevelManager.Instance.growno == 0)
                {
                    Sound.Instance.PlaySound(Sound.Instance.Grow);
                }
                else
                {
                    Sound.Instance.PlaySound(Sound.Instance.Fruit);
                }
            }
            // Takes a pooled Road from pool index 2, the value Road.GetIndex returns, and parents
            // it under RoadFather. When the pool gives null, a new one is instantiated from the
            // roads prefab.
            Road road = MemoryPool.OutMemoryPool<Road>(2, RoadFather);
            GameObject g;
            if (road == null)
            {
                g = Instantiate(roads);
            }
            else
            {
                g = road.gameObject;
            }

            g.transform.position = LevelManager.Instance.GrowArr[i].transform.position;
            RoadArr.Add(g);
            LevelManager.Instance.SquarePos[row * LevelManager.Instance.maxCols + col] = g.transform;
            LevelManager.Instance.DestroyGrow(i);
            num++;
            // When every grow is collected, this snaps the car, stops the stretch tween and
            // restores scale 1. It then destroys both effects, stops the slide coroutine and
            // reports the win.
            if (LevelManager.Instance.GrowArr.Count == num)
            {

                car.transform.position = new Vector3(LevelManager.Instance.GrowArr[i].transform.position.x, car.transform.position.y, g.transform.position.z);
                car.transform.Find("car").DOKill();
                car.transform.Find("car").localScale = new Vector3(1, 1, 1);
                Destroy(soilpre);
                Destroy(soilpre2);
                // num stays at GrowArr.Count so the slide's break checks stop it. The close
                // methods reset it before the next level.
                StopCoroutine(iemove);
                InitScript.instance.win();
            }
        }
    }


    /// <summary>
    /// Ends a slide. It starts the trail fade and schedules the soil effect for destruction after
    /// 0.25 s and the trail after 0.6 s. DOKill first stops the stretch tween, so the 0.2 s bounce
    /// back to X scale 1 does not compete with it for the scale.
    /// </summary>
    public void ZhuangQiang()
    {
        StartCoroutine(IEcolor());
        Destroy(soilpre, 0.25f);

        Destroy(soilpre2, 0.6f);
        car.transform.Find("car").DOKill();
        car.transform.Find("car").DOScaleX(1, 0.2f).SetEase(Ease.OutBounce);
    }

    /// <summary>
    /// Fades the trail of the slide that just ended from 0.45 down to 0.05 over about 0.4 s. That
    /// trail is destroyed at 0.6 s, so the null check covers the case where it is gone first.
    /// </summary>
    private IEnumerator IEcolor()
    {
        // Held here, so a slide started during the fade keeps its own trail in soilpre2.
        GameObject trail = soilpre2;
        float alpha = 0.45f;
      
        while (alpha > 0.05f)
        {
            alpha -= Time.deltaTime;
            if(trail!=null)
            trail.transform.Find("Trail").GetComponent<TrailRenderer>().material.SetColor("_TintColor", new Color(1, 1, 1, alpha));
            yield return null;
        }
        yield return null;
    }

    #region 震动
    private static int _sdkVersion = -1;

    /// <summary>
    /// Fires a heavy-impact haptic through NiceVibrations' MMVibrationManager.
    /// </summary>
    public void ZhenDong()
    {
        MMVibrationManager.Haptic(HapticTypes.HeavyImpact);
    }
    
    #endregion
    /// <summary>
    /// Pool index -1 for IPool, separate from Road's 2 and ballmove's 0.
    /// </summary>
    public int GetIndex()
    {
        return -1;
    }
}
