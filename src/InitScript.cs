using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene-wide settings and objects the other scripts reach, and the end of a passed level.
/// </summary>
public class InitScript : MonoBehaviour
{
    public static InitScript instance;
    // The skip adverts, one per LevelManager.p.
    public List<GameObject> ads = new List<GameObject>();
    public GameObject car;
    public GameObject shop;
    public GameObject musopen;
    public GameObject musclose;
    public GameObject vibopen;
    public GameObject vibclose;
    // The gems this pass gives.
    public int get;
    public bool isMusic = true;
    // true means vibration is off.
    public bool isVibra = false;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Ends the level as passed and opens LevelPass. The close methods show the Panel again.
    /// </summary>
    public void win()
    {
        LevelManager.Instance.IsPlay = false;
        Sound.Instance.PlaySound(Sound.Instance.Success);
        GameObject.Find("Canvas").transform.Find("Panel").gameObject.SetActive(false);
        ads[LevelManager.Instance.p].SetActive(false);
        get = 20;
        GameObject levelPass = GameObject.Find("CanvasGlobal").transform.Find("LevelPass").gameObject;
        levelPass.SetActive(true);
        levelPass.transform.Find("ADdouble").gameObject.SetActive(true);
    }
}
