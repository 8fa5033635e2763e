/*
 * A single persistent sound player that turns one-frame requests from ShinobiMove into sound
 * effects. ShinobiMove raises static flags, and Update checks them every frame, clears the flag it
 * handles and plays the matching clip once through the shared AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{

    public static SoundManager instance;

    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip CutingKatanaSound;
    [SerializeField]
    private AudioClip WinOrLoseSound;
    [SerializeField]
    private AudioClip SkillSound;
    [SerializeField]
    private AudioClip SkillKunai2Sound;
    [SerializeField]
    private AudioClip SkillKunai3Sound;
    void Awake() 
    {
        _MakeSingleInstance();
    }

    void _MakeSingleInstance()
    {
        // The first instance to wake stays as the shared instance; any later copy, such as one
        // from a reloaded scene, destroys its own object.
        if(instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            // Keeps the first instance alive across scene loads, so the static reference stays
            // valid.
            DontDestroyOnLoad(gameObject);
        }


    }
    
    // Update is called once per frame
    void Update()
    {
        SoundManager1();
    }

    private void SoundManager1() 
    {
        // The else-if chain plays at most one clip per frame, in the order katana, skill, kunai 2,
        // kunai 3. If katana and skill flags are both set in one frame, katana plays now and skill
        // plays next frame, because its flag stays true until handled.
        if(ShinobiMove.CheckLoadSoundKatanaCuting == true)
        {
            ShinobiMove.CheckLoadSoundKatanaCuting = false;
            audioSource.PlayOneShot(CutingKatanaSound);
        }
        else if(ShinobiMove.CheckLoadSoundSkill == true)
        {
            ShinobiMove.CheckLoadSoundSkill = false;
            audioSource.PlayOneShot(SkillSound);
        }
        else if(ShinobiMove.CheckLoadSoundSkillKunai2 ==true)
        {
            ShinobiMove.CheckLoadSoundSkillKunai2 = false;
            audioSource.PlayOneShot(SkillKunai2Sound);
        }
        else if(ShinobiMove.CheckLoadSoundSkillKunai3 ==true)
        {
            ShinobiMove.CheckLoadSoundSkillKunai3 = false;
            audioSource.PlayOneShot(SkillKunai3Sound);
        }
    }



}
