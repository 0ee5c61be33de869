/*
 * Declares only an enum naming three background tracks and a winning sound.
 */
using UnityEngine;

public class SoundCaller : MonoBehaviour
{
    public enum SoundNumber { music1background, music2background, music3background, winningsound}

}
