/*
 * Plays music cued by other code through static flags. Setting a cue flag starts its track on the
 * next frame, and each track plays at most once per lifetime of this component. stopAllMusic stops
 * playback once and clears itself, and Start resets every flag.
 */
using UnityEngine;

public class djmass : MonoBehaviour
{
    public AudioClip track1;
    public AudioClip track2;
    public AudioClip track3;
    public AudioClip trackSneaky;
    public static bool cueMusictrack1PlayOnceFlag;
    public static bool cueMusictrack2PlayOnceFlag;
    public static bool cueMusictrack3PlayOnceFlag;
    public static bool cueMusictrackSneakyPlayOnceFlag;

    public static bool stopAllMusic;

    bool track1PlayOnceFlag;
    bool track2PlayOnceFlag;
    bool track3PlayOnceFlag;
    bool trackSneakyPlayOnceFlag;

    // Use this for initialization
    void Start()
    {
        track1PlayOnceFlag = false;
        track2PlayOnceFlag = false;
        track3PlayOnceFlag = false;
        trackSneakyPlayOnceFlag = false;
        cueMusictrack1PlayOnceFlag = false;
        cueMusictrack2PlayOnceFlag = false;
        cueMusictrack3PlayOnceFlag = false;
        cueMusictrackSneakyPlayOnceFlag = false;
        stopAllMusic = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The checks run in order, so if several cues fire in one frame the last one checked sets
        // the clip: Sneaky beats 3, 3 beats 2, and 2 beats 1.
        if (track1PlayOnceFlag == false && cueMusictrack1PlayOnceFlag == true)
        {
            // Only track 1 sets loop, and nothing here clears it, so tracks started after it also
            // loop.
            this.GetComponent<AudioSource>().loop = true;
            this.GetComponent<AudioSource>().clip = track1;
            this.GetComponent<AudioSource>().Play();
            track1PlayOnceFlag = true;
        }
        if (track2PlayOnceFlag == false && cueMusictrack2PlayOnceFlag == true)
        {
            this.GetComponent<AudioSource>().clip = track2;
            this.GetComponent<AudioSource>().Play();
            track2PlayOnceFlag = true;
        }
        if (track3PlayOnceFlag == false && cueMusictrack3PlayOnceFlag == true)
        {
            this.GetComponent<AudioSource>().clip = track3;
            this.GetComponent<AudioSource>().Play();
            track3PlayOnceFlag = true;
        }
        if (trackSneakyPlayOnceFlag == false && cueMusictrackSneakyPlayOnceFlag == true)
        {
            this.GetComponent<AudioSource>().clip = trackSneaky;
            this.GetComponent<AudioSource>().Play();
            trackSneakyPlayOnceFlag = true;
        }

        if (stopAllMusic == true)
        {
            this.GetComponent<AudioSource>().Stop();
            // Clearing the flag makes the stop one-shot; the played flags stay set, so a stopped
            // track is not restarted by its cue.
            stopAllMusic = false;
        }

    }
}
