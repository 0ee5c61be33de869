/*
 * Plays the game's sounds; the winning sound goes with the winning-amount panel.
 */
using UnityEngine;

public class SoundMasterController : MonoBehaviour
{
    public static SoundMasterController Instance;
    [Header("Sounds")]
    public AudioSource WiningSound;

    private void Awake()
    {
        Instance = this;
    }

    public void PlayWiningSoundPanleSong()
    {
        WiningSound.Play();
    }
}
