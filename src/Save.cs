/*
 * Keeps game progress in PlayerPrefs. On Start it writes the GameManager's coin, level and
 * experience values. After the end of that frame it gives each barn and patch child an id taken
 * from its place in the hierarchy. SaveDataBarn and SaveDataPatch write one object's fields under
 * keys ending in that id, and also re-save the GameManager values, so they depend on the ids
 * already being set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Save : MonoSingleton<Save>
{
    public GameObject Barn;
    public GameObject Patch;
    private void Awake()
    {
    }
    void Start()
    {
        SaveGame();
    }
    //Save GameManager
    public void SaveGame()
    {
        SaveGameManager();
        // Both coroutines wait for WaitForEndOfFrame before numbering, so ids are assigned only at
        // the end of the frame in which SaveGame runs.
        StartCoroutine(SaveBarn());
        StartCoroutine(SavePatch());
    }
    private void SaveGameManager()
    {
        PlayerPrefs.SetInt("Coin", GameManager.instance.coin);
        PlayerPrefs.SetInt("Level", GameManager.instance.level);
        PlayerPrefs.SetInt("Experience", GameManager.instance.experience);
        PlayerPrefs.SetInt("Hasexperience", GameManager.instance.hasexperience);
        PlayerPrefs.Save();
    }
    //Save barn
    IEnumerator SaveBarn()
    {
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < Barn.transform.childCount; i++)
        {
            GameObject barn = Barn.transform.GetChild(i).gameObject;
            // A barn's id is its child index as a string; for example, the third child gets "2".
            // Reordering children changes which saved keys a barn reads or writes.
            barn.GetComponent<Barn>().id = "" + i;
        }
    }
    //Save Patch
    IEnumerator SavePatch()
    {
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < Patch.transform.childCount; i++)
        {
            GameObject patchParent = Patch.transform.GetChild(i).gameObject;
            for (int j = 0; j < patchParent.transform.childCount; j++)
            {
                GameObject patch = patchParent.transform.GetChild(j).gameObject;
                // A patch's id joins the group index and the patch index, so the second patch in
                // the first group gets "0.1".
                patch.GetComponent<Pacth>().id = i + "." + j;
            }

        }
    }
    // Save data barn
    public void SaveDataBarn(string id, GameObject barn)
    {
        SaveGameManager();
        PlayerPrefs.SetString("BarnName" + id, barn.gameObject.name);
        // Values are concatenated onto an empty string, so bools and enums are stored as their
        // ToString text.
        PlayerPrefs.SetString("BarnIsState" + id, "" + barn.GetComponent<Barn>().isState);
        PlayerPrefs.SetString("BarnTimeStart" + id, "" + barn.GetComponent<Barn>().timeStart);
        PlayerPrefs.SetString("BarnTimeEnd" + id, "" + barn.GetComponent<Barn>().timeEnd);
        PlayerPrefs.SetInt("BarnSpan" + id, barn.GetComponent<Barn>().spantime);
        PlayerPrefs.SetString("BarnState" + id, "" + barn.GetComponent<Barn>().state);
        PlayerPrefs.Save();
    }
    //Save data patch
    public void SaveDataPatch(string id, GameObject patch)
    {
        SaveGameManager();
        PlayerPrefs.SetString("PatchIsPatch" + id, "" + patch.GetComponent<Pacth>().isPatch);
        PlayerPrefs.SetString("PatchNamePatch" + id, "" + patch.GetComponent<Pacth>().namePath);
        PlayerPrefs.SetString("PatchTimeStart" + id, "" + patch.GetComponent<Pacth>().timeStart);
        PlayerPrefs.SetFloat("PatchSpanTime" + id, patch.GetComponent<Pacth>().spanTime);
        PlayerPrefs.SetString("PatchStatePatch" + id, "" + patch.GetComponent<Pacth>().sPatch);
        PlayerPrefs.SetString("PatchStateFood" + id, "" + patch.GetComponent<Pacth>().sFood);
        PlayerPrefs.SetString("PatchStateFruit" + id, "" + patch.GetComponent<Pacth>().sFruit);
        PlayerPrefs.SetString("PatchStateDecorate" + id, "" + patch.GetComponent<Pacth>().sDecorate);
        PlayerPrefs.Save();

    }
}
