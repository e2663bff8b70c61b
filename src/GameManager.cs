using UnityEngine;

/// <summary>
/// The player's coins, level and experience. The scene sets the starting values; Awake reads back
/// what Save wrote. experience is what was gathered toward the next level, hasexperience what that
/// level needs.
/// </summary>
public class GameManager : MonoSingleton<GameManager> {

    public int coin, level, experience, hasexperience;
    /// <summary>
    /// The item the player picked to place.
    /// </summary>
    public Sprite sprite;

    void Awake () {
        coin = PlayerPrefs.GetInt("Coin", coin);
        level = PlayerPrefs.GetInt("Level", level);
        experience = PlayerPrefs.GetInt("Experience", experience);
        hasexperience = PlayerPrefs.GetInt("Hasexperience", hasexperience);
    }
    /// <summary>
    /// Adds both amounts, passes the level once its need is reached, then saves the harvested barn
    /// or patch under its id.
    /// </summary>
    public void IncreaseCoinAndExperice(int coin, int experience, GameObject go)
    {
        this.coin += coin;
        this.experience += experience;
        if (this.experience >= hasexperience)
        {
            this.experience -= hasexperience;
            level++;
            AudioManager.instance.QuaMan();
        }
        if (go.GetComponent<Barn>() != null)
        {
            Save.instance.SaveDataBarn(go.GetComponent<Barn>().id, go);
        }
        else if (go.GetComponent<Pacth>() != null)
        {
            Save.instance.SaveDataPatch(go.GetComponent<Pacth>().id, go);
        }
    }
    public void ConfirmClearSprite()
    {
        sprite = null;
    }
}
