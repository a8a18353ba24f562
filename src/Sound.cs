/*
 * Plays sound effects through the AudioSource on the same GameObject. Awake sets it as the static
 * Instance, so other scripts can call PlaySound with one of the public clips.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public static Sound Instance;
    public AudioClip Click;
    public AudioClip Close;
    public AudioClip Success;
    public AudioClip Failed;
    public AudioClip Grow;
    public AudioClip Fruit;
    public AudioClip getZuan;
    public AudioClip move;
    private AudioSource audiosource;
    // Start is called before the first frame update
    private void Awake()
    {
        Instance = this;
        audiosource = GetComponent<AudioSource>();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PlaySound(AudioClip audioclip)
    {
        // PlayOneShot lets clips overlap.
        audiosource.PlayOneShot(audioclip);
    }
    public void StopSound()
    {
        audiosource.Stop();
    }
}
