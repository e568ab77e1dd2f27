/*
 * Keeps one looping background music source alive across scene loads. It starts playing on Awake
 * only when GameData's music setting is on and the source is not already playing.
 */
using UnityEngine;

/// <summary>
/// 背景音乐：挂在带 AudioSource 的对象上，切换场景时保留。音乐开关见 GameData.Ismusic
/// </summary>
public class MusicManager : MonoBehaviour
{
    public static MusicManager instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        AudioSource music = GetComponent<AudioSource>();
        if (music != null)
        {
            music.loop = true;
            if (GameData.instance.Ismusic && !music.isPlaying)
                music.Play();
        }
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
