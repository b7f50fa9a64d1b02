// Stand-in for the game's sound system: each call the screens make is logged, nothing more.
using UnityEngine;

public class AudioManager
{
    public void PlayUISound(string sound, bool loop)
    {
        Debug.Log("AudioManager.PlayUISound");
    }
}
