/*
 * Keeps one shared audio player and its named clips, reachable through a static field that
 * Code_Game uses for every sound.
 */
using UnityEngine;

public class Code_Sounds : MonoBehaviour
{
    public AudioSource Audio;
    public AudioClip touch;
    public AudioClip card;
    public AudioClip win;
    public AudioClip paper;
    public AudioClip magic;

    public static Code_Sounds codeSoundsInstance;

    public void Awake()
    {
        // A later duplicate destroys its own GameObject, so the first instance to wake stays
        // shared across scene loads.
        if (codeSoundsInstance != null && codeSoundsInstance != this)
        {
            Destroy(gameObject);
            return;
        }

        codeSoundsInstance = this;
        DontDestroyOnLoad(this);
    }
}
