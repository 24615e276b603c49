/*
 * Every frame, switches the background music on or off from the saved SoundOn preference and sets
 * its volume by the loaded scene.
 */
using System;

[Serializable]
public class GameMusic : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject  r;
    
    public virtual void  Start()
    {
    }
    
    public virtual void  Update()
    {
        // Only the exact string "True" enables the named object's source; any other value disables
        // it.
        if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True") ((UnityEngine.AudioSource) UnityEngine.GameObject.Find("GameMusic").GetComponent(typeof(UnityEngine.AudioSource))).enabled = true; else ((UnityEngine.AudioSource) UnityEngine.GameObject.Find("GameMusic").GetComponent(typeof(UnityEngine.AudioSource))).enabled = false;
        // Scene 0 plays at full volume, other scenes at 0.2.
        if (UnityEngine.Application.loadedLevel == 0) audio.volume = 1f; else audio.volume = 0.2f;
    }
    
    public virtual void  Main()
    {
    }
    
}
