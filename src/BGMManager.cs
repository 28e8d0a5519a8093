/*
 * Keeps one background-music player that survives scene loads. The first instance becomes the
 * static instance and starts the town clip at once; any later copy destroys itself. Callers use
 * instance to switch between the town, mine and dungeon clips and to read or set the shared
 * volume.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour {

    public static BGMManager instance = null;

    [SerializeField]
    private AudioClip town;
    [SerializeField]
    private AudioClip mine;
    [SerializeField]
    private AudioClip dungeon;

    private AudioSource myAudio;
	// Use this for initialization
	void Awake () {

        if(instance == null)
        {
            instance = this;
        }
        else if(instance != this)
        {
            Destroy(this.gameObject);
            // Returning here stops a duplicate from marking itself persistent or taking over the
            // audio.
            return;
        }

        DontDestroyOnLoad(this.gameObject);

        myAudio = GetComponent<AudioSource>();
        myAudio.clip = town;
        myAudio.Play();


	}
	
   public void PlayDungeon()
   {
       myAudio.clip = dungeon;
       myAudio.Play();
   }

   public void PlayTown()
   {
        // Restarts only when a different clip is loaded, so calling this again while in town does
        // not restart the track; PlayDungeon and PlayMine always restart from the beginning.
        if (myAudio.clip != town)
        {
            myAudio.clip = town;
            myAudio.Play();
        }
   }

   public void PlayMine()
   {
       myAudio.clip = mine;
       myAudio.Play();
   }

    public void SetVolume(float volume)
    {
        myAudio.volume = volume;
    }

    public float GetVolume()
    {
       return myAudio.volume;
    }
}
