/*
 * Plays the attached audio source on a loop from Start and saves its volume. The P key toggles
 * mute: volume goes to zero, and the next press restores the saved volume. musicOn records which
 * of the two states is active.
 */
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class BackgroundSoundDefault : MonoBehaviour
{
    public bool musicOn;

    public object fullVolume;

    public BackgroundSoundDefault()
    {
        musicOn = true;
    }

    public virtual void Start()
    {
        base.audio.Play();
        base.audio.loop = true;
        fullVolume = base.audio.volume;
    }

    public virtual void Update()
    {
        // The else-if branch makes one P press flip the state only once per frame.
        if (musicOn && Input.GetKeyDown(KeyCode.P))
            TurnSoundOff();
        else if (!musicOn && Input.GetKeyDown(KeyCode.P))
            TurnSoundOn();
    }

    public virtual void TurnSoundOff()
    {
        base.audio.volume = 0;
        musicOn = false;
    }

    public virtual void TurnSoundOn()
    {
        base.audio.volume = RuntimeServices.UnboxSingle(fullVolume);
        musicOn = true;
    }

    public virtual void Main()
    {
    }
}
