/*
 * Turns a harvested item's name into a reward by calling GameManager.IncreaseCoinAndExperice with
 * a fixed pair of values for that name, passing along the harvested GameObject. The GameManager
 * reference is cached in Start, so ConfirmHavest must not be called before Start has run.
 */
using UnityEngine;

public class Harvest : MonoSingleton<Harvest> {

    private GameManager game;
	void Start () {
        game = GameManager.instance;
	}
	/// <summary>
	/// go is not used here beyond being handed to GameManager, which decides what happens to it.
	/// </summary>
	public void ConfirmHavest(GameObject go,string nameG)
    {
        // Names are matched exactly and case-sensitively, and an unlisted name makes no call and
        // gives no reward. In every case the second value is larger than the first, e.g.
        // "Chuongga" passes 24 then 50, and "dao" passes 150 then 250.
        switch(nameG)
        {
            case "Chuongga":
                game.IncreaseCoinAndExperice(24, 50, go);
                break;
            case "Chuongbo":
                game.IncreaseCoinAndExperice(35, 70, go);
                break;
            case "Chuonglon":
                game.IncreaseCoinAndExperice(45, 90, go);
                break;
            case "Chuongtho":
                game.IncreaseCoinAndExperice(60, 120, go);
                break;
            case "Chuongcuu":
                game.IncreaseCoinAndExperice(70, 150, go);
                break;
            case "Chuongde":
                game.IncreaseCoinAndExperice(90, 170, go);
                break;
            case "luami":
                game.IncreaseCoinAndExperice(12, 24, go);
                break;
            case "ngo":
                game.IncreaseCoinAndExperice(20, 29, go);
                break;
            case "huongduong1":
                game.IncreaseCoinAndExperice(30, 40, go);
                break;
            case "huongduong2":
                game.IncreaseCoinAndExperice(40, 70, go);
                break;
            case "bapcai":
                game.IncreaseCoinAndExperice(60, 110, go);
                break;
            case "hanh":
                game.IncreaseCoinAndExperice(80, 150, go);
                break;
            case "suplo":
                game.IncreaseCoinAndExperice(90, 170, go);
                break;
            case "carot":
                game.IncreaseCoinAndExperice(100, 200, go);
                break;
            case "bingo":
                game.IncreaseCoinAndExperice(120, 230, go);
                break;
            case "dao":
                game.IncreaseCoinAndExperice(150, 250, go);
                break;
            case "tao":
                game.IncreaseCoinAndExperice(16, 29, go);
                break;
            case "cam":
                game.IncreaseCoinAndExperice(20, 40, go);
                break;
            case "le":
                game.IncreaseCoinAndExperice(35, 70, go);
                break;
            case "sim":
                game.IncreaseCoinAndExperice(45, 90, go);
                break;
            case "oniu":
                game.IncreaseCoinAndExperice(55, 110, go);
                break;
            case "MakePatch":
                // MakePatch is the only case with a negative first value, -1, paired with 1.
                game.IncreaseCoinAndExperice(-1, 1, go);
                break;
        }
    }
}
