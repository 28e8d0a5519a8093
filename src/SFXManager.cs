/*
 * Plays short sound effects as overlapping one-shots on one persistent AudioSource, reached
 * through the static instance. Coin, bump, pang, gun and storm-blade sounds each have a counter
 * capped by limit, and a sound is dropped once its counter is full. A coroutine started in Awake
 * runs every 0.1 seconds. Each tick it lowers every counter by one, or resets it to zero once the
 * source stops playing, so a rapid burst plays at most ten copies of one kind before it starts
 * dropping them.
 */
using UnityEngine;
using System.Collections;

public class SFXManager : MonoBehaviour {

    public static SFXManager instance = null;

    [SerializeField]
    private AudioClip soundBump;

    [SerializeField]
    private AudioClip[] coin = new AudioClip[3];

    [SerializeField]
    private AudioClip treasurePop;

    [SerializeField]
    private AudioClip[] gem = new AudioClip[3];

    [SerializeField]
    private AudioClip cash;

    [SerializeField]
    private AudioClip soul;

    [SerializeField]
    private AudioClip uiClicked;

    [SerializeField]
    private AudioClip coinShower;


    [SerializeField]
    private AudioClip pang;
    [SerializeField]
    private AudioClip bombSound;
    [SerializeField]
    private AudioClip gunSound;
    [SerializeField]
    private AudioClip stormBlade;

    private AudioSource myAudio;

    private int playCountCoin; // 10번이 되면 해당 프로세스를 스킵
    private int limit = 10;//카운트리밋
    /// <summary>
    /// Counters for the bump, pang, gun and storm-blade sounds. Each is raised by its own Play
    /// method and lowered by SoundLimitControll.
    /// </summary>
    private int playCountHit;

    private int playCountExplore;
    private int playCountGun;
    private int playCountStorm;
	// Use this for initialization
	void Awake () {

        if(instance == null)
        {
            instance = this;
        }
        else if(instance != this)
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);

        myAudio = GetComponent<AudioSource>();
        // Starts the throttling loop, which schedules itself again after each wait and keeps
        // running while this object is active.
        StartCoroutine(SoundLimitControll());
	}


    IEnumerator SoundLimitControll()
    {

        if(playCountCoin > 0)
        {
            playCountCoin--;

            // When the source reports it is not playing, the counter drops to zero at once instead
            // of one step per tick.
            if(!myAudio.isPlaying)
            {
                playCountCoin = 0;
            }
        }

         if (playCountHit > 0)
        {
            playCountHit--;

            if (!myAudio.isPlaying)
            {
                playCountHit = 0;
            }
        }


         if (playCountExplore > 0)
         {
             playCountExplore--;

             if (!myAudio.isPlaying)
             {
                 playCountExplore = 0;
             }
         }
         if (playCountGun > 0)
         {
             playCountGun--;

             if (!myAudio.isPlaying)
             {
                 playCountGun = 0;
             }
         }
         if (playCountStorm > 0)
         {
             playCountStorm--;

             if (!myAudio.isPlaying)
             {
                 playCountStorm = 0;
             }
         }
       

        // Example: ten quick coin pickups leave playCountCoin at 10. While audio keeps playing, it
        // falls by one every 0.1 s, so one more coin sound is allowed per tick.
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(SoundLimitControll());
    }
	
   public void PlayGetGold()
   {

       // Once the counter reaches limit, the sound is skipped, not queued.
       if(playCountCoin < limit)
       {
           playCountCoin++;
           // With int arguments, Random.Range excludes the upper bound, so it gives 0, 1 or 2 to
           // match the three-element array.
           int ran = Random.Range(0, 3);
           myAudio.PlayOneShot(coin[ran]);
       }
     
   }


   public void PlayTreasurePop()
   {
       myAudio.PlayOneShot(treasurePop);
   }
   


   public void PlayGetGem()
   {
       int ran = Random.Range(0, 3);
       myAudio.PlayOneShot(gem[ran]);
   }

   public void PlayGetSoul()
   {
       myAudio.PlayOneShot(soul);
   }

   public void PlayCash()
   {
       myAudio.PlayOneShot(cash);
   }

   public void PlayUIClicked()
   {
       myAudio.PlayOneShot(uiClicked);
   }


   public void PlayBumpSound()
   {

       if(playCountHit < limit)
       {
           playCountHit++;
           myAudio.PlayOneShot(soundBump);
       }

   }

   public void PlayCoinShower()
   {
       myAudio.PlayOneShot(coinShower);
   }


   /// <summary>
   /// Sets the volume of the whole source, so it scales every effect played through it.
   /// </summary>
   public void SetVolume(float volume)
   {
       myAudio.volume = volume;
   }

   public float GetVolume()
   {
       return myAudio.volume;
   }

   public void PlayPang()
   {
       if(playCountExplore < limit)
       {
           playCountExplore++;
           myAudio.PlayOneShot(pang);
       }
      
   }
   public void PlayGun()
   {
       if (playCountGun < limit)
       {
           playCountGun++;
           myAudio.PlayOneShot(gunSound);
       }
   }

    public void PlayBomb()
   {
        myAudio.PlayOneShot(bombSound);
   }

   public void PlayStormBlade()
   {
       if (playCountStorm < limit)
       {
           playCountStorm++;
           myAudio.PlayOneShot(stormBlade);
       }
   }
}
