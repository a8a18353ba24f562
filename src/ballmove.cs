/*
 * Builds a random road layout by walking a marker across the board. Move resets the visited list
 * and the road list, starts at a fixed point, and takes 2 × (x - 2) × (y - 2) random unit steps.
 * The walker stays inside bounds derived from LevelManager.Instance.x and y. PlaceRoad lays a
 * pooled or new road piece at each position not visited before.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class ballmove : MonoBehaviour, IPool
{
    public static ballmove THIS;
    public Transform father;
    public int x;
    public int y;
    public int index;
    public GameObject roadpre;
    public int speed = 3;
    public int s = 1;
    private void Awake()
    {
        THIS = this;
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    public List<Vector3> blockpos = new List<Vector3>();
    public List<GameObject> RoadArr = new List<GameObject>();
   /// <summary>
   /// Example: x = 8 and y = 8 give 2 × 6 × 6 = 72 steps.
   /// </summary>
   public void Move()
    {
        blockpos = new List<Vector3>();
        RoadArr = new List<GameObject>();
        // Starts on a half-integer point, and unit steps keep it on that grid. For even x and y
        // the bounds are also half-integers, so clamping lands on grid points.
        transform.position = new Vector3(-0.5f, 0.51f, 0.5f);
        PlaceRoad(transform.position);
        blockpos.Add(transform.position);
        for (int i = 0; i < 2 * (LevelManager.Instance.x - 2) * (LevelManager.Instance.y - 2); i++)
        {

                s = Random.Range(1, 5);
                // The bound is x / 2 - 2.5, so x = 8 keeps the walker within ±1.5. s is a
                // direction: 1 is +X, 2 is -X, 3 is -Z, 4 is +Z. Random.Range's int max is
                // exclusive, so Range(1, 5) gives 1 to 4.
                if (transform.position.x <= -(LevelManager.Instance.x /2.0f  - 2.5f))
                {
                    // At the left bound the walker snaps onto it and never takes 2. At the +Z
                    // corner it takes 1 or 3, with 3 twice as likely. At the -Z corner it takes 1
                    // or 4 equally. Elsewhere it takes 1, 3 or 4, with 1 at half.
                    transform.position = new Vector3(-(LevelManager.Instance.x / 2.0f - 2.5f), 0.51f, transform.position.z);
                    if (transform.position.z >= LevelManager.Instance.y / 2.0f - 2.5f)
                    {
                        s = Random.Range(1, 4);
                        if (s == 2)
                            s = 3;

                    }
                    else if (transform.position.z <= -(LevelManager.Instance.y / 2.0f - 2.5f))
                    {

                        s = Random.Range(1, 5);
                        if (s == 2)
                            s = 4;
                        else if (s == 3)
                            s = 1;
                    }
                    else
                    {
                        s = Random.Range(1, 5);
                        if (s == 2)
                            s = 1;
                    }
                }
                else if (transform.position.x >= LevelManager.Instance.x / 2.0f - 2.5f)
                {
                    // At the right bound the walker snaps onto it and never takes 1. At the +Z
                    // corner it takes 2 or 3. At the -Z corner it takes 2 or 4, with 4 twice as
                    // likely. Elsewhere it takes 2, 3 or 4.
                    transform.position = new Vector3(LevelManager.Instance.x / 2.0f - 2.5f, 0.51f , transform.position.z);
                    if (transform.position.z >= LevelManager.Instance.y / 2.0f - 2.5f)
                    {
                        s = Random.Range(2, 4);
                       
                    }
                    else if (transform.position.z <= -(LevelManager.Instance.y / 2.0f - 2.5f))
                    {
                        s = Random.Range(2, 5);
                        if (s == 3)
                            s = 4;

                    }
                    else
                    {
                        s = Random.Range(2, 5);
                    }
                }

                // This check is separate from the X checks, so at a corner it replaces the choice
                // made above. At the +Z bound 4 is excluded. The right corner gives 2 or 3, the
                // left corner gives 1 or 3 with 3 twice as likely, and elsewhere 1, 2 or 3.
                if (transform.position.z >= LevelManager.Instance.y / 2.0f - 2.5f)
                {
                    transform.position = new Vector3(transform.position.x, 0.51f , LevelManager.Instance.y / 2.0f - 2.5f);
                    if (transform.position.x >= LevelManager.Instance.x / 2.0f - 2.5f)
                    {
                        s = Random.Range(2, 4);
                       
                    }
                    else if (transform.position.x <= -(LevelManager.Instance.x / 2.0f - 2.5f))
                    {
                        s = Random.Range(1, 4);
                        if (s == 2)
                            s = 3;
                       
                    }
                    else
                    {
                        s = Random.Range(1, 4);
                    }
                }
                else if (transform.position.z <= -(LevelManager.Instance.y / 2.0f - 2.5f))
                {
                    // At the -Z bound 3 is excluded. The right corner gives 2 or 4 with 4 twice as
                    // likely, and the left corner gives 1 or 4 with 1 at three quarters. Elsewhere
                    // it gives 1, 2 or 4, with 4 at half.
                    transform.position = new Vector3(transform.position.x, 0.51f, -(LevelManager.Instance.y / 2.0f - 2.5f));
                    if (transform.position.x >= LevelManager.Instance.x / 2.0f - 2.5f)
                    {
                        s = Random.Range(2, 5);
                        if (s == 3)
                            s = 4;
                    }
                    else if (transform.position.x <= -(LevelManager.Instance.x / 2.0f - 2.5f))
                    {
                        s = Random.Range(1, 5);
                        if (s == 2 || s == 3)
                            s = 1;
                    }
                    else
                    {
                        s = Random.Range(1, 5);
                        if (s == 3)
                            s = 4;
                    }
                }

                if (s == 1)
                {
                    transform.position = new Vector3(transform.position.x + 1, transform.position.y, transform.position.z);
                    PlaceRoad(transform.position);
                    blockpos.Add(transform.position);

                }
                else if (s == 2)
                {
                    transform.position = new Vector3(transform.position.x - 1, transform.position.y, transform.position.z);
                    PlaceRoad(transform.position);
                    blockpos.Add(transform.position);

                }
                else if (s == 3)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1);
                    PlaceRoad(transform.position);
                    blockpos.Add(transform.position);

                }
                else if (s == 4)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1);
                    PlaceRoad(transform.position);
                    blockpos.Add(transform.position);
                }


        }
    }


    void saveposition()
    {
        
    }

    void PlaceRoad(Vector3 pos)
    {
        // Positions are added to blockpos only after this call, so a cell the walker revisits
        // finds its earlier entry and gets no second road piece.
        if (blockpos.IndexOf(pos) < 0)
        {
            // Pool index 2 matches Road.GetIndex. A null result falls back to instantiating
            // roadpre.
            Road road = MemoryPool.OutMemoryPool<Road>(2, father);

            GameObject g;

            if (road == null)
            {
                g = Instantiate(roadpre);
            }
            else
            {
                g = road.gameObject;
            }
            RoadArr.Add(g);

            // Road pieces sit at height 0.01, below the walker's 0.51.
            g.transform.position = new Vector3(pos.x, 0.01f, pos.z);
        }
    }

    /// <summary>
    /// Logs a fixed message on any trigger contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("碰");
    }

    public int GetIndex()
    {
        return 0;
    }
}
