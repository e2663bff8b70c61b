/*
 * Plays one-shot sound effects for building, planting, clicks and other game events through one
 * AudioSource taken from the same GameObject. The animal clips are reached only through
 * ConfirmBarn, which picks one by a name string.
 */
using UnityEngine;

public class AudioManager : MonoSingleton<AudioManager> {

    private AudioSource audio;
    public AudioClip startBuild, startPlant, chicken, cow, pig, cuu, de,click1,click2,hetvang,quaman,havert;

	void Start () {
        // Every play method uses this source, so they rely on Start having run first.
        audio = gameObject.GetComponent<AudioSource>();
	}
    //Tao Barn
    public void StartBuild()
    {
        // PlayOneShot layers the clip over anything already playing instead of replacing it.
        audio.PlayOneShot(startBuild);
    }
    public void StartPlant()
    {
        audio.PlayOneShot(startPlant);
    }
    public void ConfirmBarn(string nameBarn)
    {
        // Only these five names play a clip, e.g. "Chuonglon" plays the pig clip; any other name
        // plays nothing.
        switch(nameBarn)
        {
            case "Chuongga":
                Chicken();
                break;
            case "Chuongbo":
                Cow();
                break;
            case "Chuonglon":
                Pig();
                break;
            case "Chuongcuu":
                Cuu();
                break;
            case "Chuongde":
                De();
                break;
        }
    }

    private void Chicken()
    {
        audio.PlayOneShot(chicken);
    }
    private void Cow()
    {
        audio.PlayOneShot(cow);
    }
    private void Pig()
    {
        audio.PlayOneShot(pig);
    }
    private void Cuu()
    {
        audio.PlayOneShot(cuu);
    }
    private void De()
    {
        audio.PlayOneShot(de);
    }
    public void Click1()
    {
        audio.PlayOneShot(click1);
    }
    public void Click2()
    {
        audio.PlayOneShot(click2);
    }
    public void HetVang()
    {
        audio.PlayOneShot(hetvang);
    }
    public void QuaMan()
    {
        audio.PlayOneShot(quaman);
    }
    public void Havert()
    {
        audio.PlayOneShot(havert);
    }
}
