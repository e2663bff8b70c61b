using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene, keys and PlayerPrefs are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the example's scene with nothing saved, past its first frame.
/// </summary>
public class FarmTests
{
    StringWriter output = new StringWriter();
    GameManager game;
    UIcontroller ui;

    public FarmTests()
    {
        File.Delete("PlayerPrefs.txt");
        Engine.Clear();
        Scene.Build();
        Engine.Frame();
        game = GameManager.instance;
        ui = UIcontroller.instance;
        // Redirected only after the first frame, so the buffer holds just what each test itself
        // prints.
        Console.SetOut(output);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    [Fact]
    public void HarvestGivesTheNamesAmountsAndSavesWhatWasHarvested()
    {
        // The test expects the amounts to follow the name argument rather than the object:
        // "Chuongga" turns 100 coins and 0 experience into 124 and 50, while the record is saved
        // with the object's own name, Chuongbo, under id 1.
        Harvest.instance.ConfirmHavest(GameObject.Find("Chuongbo"), "Chuongga");
        Assert.Equal((124, 50), (game.coin, game.experience));
        Assert.Equal("Chuongbo", PlayerPrefs.GetString("BarnName1"));

        // "MakePatch" costs one coin and gives one experience, so 124 becomes 123 and 50 becomes
        // 51; cam is saved under id 1.1.
        Harvest.instance.ConfirmHavest(GameObject.Find("cam"), "MakePatch");
        Assert.Equal((123, 51), (game.coin, game.experience));
        Assert.Equal("cam", PlayerPrefs.GetString("PatchNamePatch1.1"));

        // A name that Harvest does not know, here a lower-case one, leaves coin, experience and
        // level as they were.
        Harvest.instance.ConfirmHavest(GameObject.Find("cam"), "chuongga");
        Assert.Equal((123, 51, 1), (game.coin, game.experience, game.level));
    }

    [Fact]
    public void ReachingTheLevelsNeedRaisesTheLevelAndCarriesTheSurplus()
    {
        Harvest.instance.ConfirmHavest(GameObject.Find("Chuongga"), "Chuongbo");
        Assert.Equal(1, game.level);
        // With hasexperience at 100, this second harvest pushes experience past it: 100 is taken
        // off, the level rises to 2 and 20 carries over, and QuaMan's clip is the only sound
        // printed.
        Harvest.instance.ConfirmHavest(GameObject.Find("Chuongga"), "Chuongga");
        Assert.Equal((2, 20), (game.level, game.experience));
        Assert.Equal("sound: quaman", output.ToString().Trim());
    }

    [Fact]
    public void OnlyTheFivePensHaveAnAnimalSound()
    {
        AudioManager.instance.ConfirmBarn("Chuongbo");
        // A pen name with no sound prints nothing, so only the cow line is expected.
        AudioManager.instance.ConfirmBarn("Chuongtho");
        Assert.Equal("sound: cow", output.ToString().Trim());
    }

    [Fact]
    public void EachEventPlaysItsOwnClip()
    {
        AudioManager audio = AudioManager.instance;
        audio.StartBuild();
        audio.StartPlant();
        audio.Click1();
        audio.Click2();
        audio.HetVang();
        audio.QuaMan();
        audio.Havert();
        // Scene.Build named every AudioClip field's clip after the field, so each expected word is
        // the field that the method played, in call order.
        Assert.Equal("startBuild startPlant click1 click2 hetvang quaman havert",
            output.ToString().Replace("sound: ", "").Replace(Environment.NewLine, " ").Trim());
    }

    [Fact]
    public void SaveGameWritesThePlayerToDiskAndGivesIdsAtTheEndOfTheFrame()
    {
        Barn barn = GameObject.Find("Chuongbo").GetComponent<Barn>();
        Pacth patch = GameObject.Find("tao").GetComponent<Pacth>();
        // Blank ids show whether SaveGame assigns them; it writes the player at once, but the ids
        // appear only after the next frame.
        barn.id = patch.id = "";
        game.coin = 7;
        game.level = 3;
        Save.instance.SaveGame();
        Assert.Contains("Coin=7", File.ReadAllLines("PlayerPrefs.txt"));
        Assert.Equal("", barn.id);
        Engine.Frame();
        // Ids follow position: Chuongbo is the second pen under Barn, so "1"; tao is first in
        // Group1, so "1.0".
        Assert.Equal(("1", "1.0"), (barn.id, patch.id));

        // Rebuilding without deleting the file makes GameManager.Awake read back what SaveGame
        // wrote in place of the scene's starting values.
        Engine.Clear();
        Scene.Build();
        Engine.Frame();
        Assert.Equal((7, 3, 0, 100), (GameManager.instance.coin, GameManager.instance.level,
            GameManager.instance.experience, GameManager.instance.hasexperience));
    }

    [Fact]
    public void SaveDataBarnWritesThePlayerAndTheBarnAsText()
    {
        GameObject barn = GameObject.Find("Chuongga");
        barn.GetComponent<Barn>().isState = true;
        barn.GetComponent<Barn>().spantime = 30;
        barn.GetComponent<Barn>().state = Barn.StateBarn.Ready;
        game.coin = 8;
        Save.instance.SaveDataBarn("4", barn);
        Assert.Equal(8, PlayerPrefs.GetInt("Coin"));
        // Bools and enums are stored as their ToString text and the span as an int, and the end
        // time appears in the file as DateTime text.
        Assert.Equal(("Chuongga", "True", "Ready", 30), (PlayerPrefs.GetString("BarnName4"),
            PlayerPrefs.GetString("BarnIsState4"), PlayerPrefs.GetString("BarnState4"), PlayerPrefs.GetInt("BarnSpan4")));
        Assert.Contains("BarnTimeEnd4=" + barn.GetComponent<Barn>().timeEnd, File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void SaveDataPatchWritesThePlayerAndThePatchAsText()
    {
        GameObject patch = GameObject.Find("ngo");
        Pacth component = patch.GetComponent<Pacth>();
        component.isPatch = true;
        component.spanTime = 2.5f;
        component.sPatch = Pacth.StatePatch.Food;
        component.sFood = Pacth.StateGrow.Ripe;
        game.experience = 9;
        // Enum fields left unset keep their first member, None, and are saved as that text; the
        // float span is read back with GetFloat.
        Save.instance.SaveDataPatch("0.1", patch);
        Assert.Equal(9, PlayerPrefs.GetInt("Experience"));
        Assert.Equal(("True", "ngo", 2.5f, "Food", "Ripe", "None", "None"), (PlayerPrefs.GetString("PatchIsPatch0.1"),
            PlayerPrefs.GetString("PatchNamePatch0.1"), PlayerPrefs.GetFloat("PatchSpanTime0.1"), PlayerPrefs.GetString("PatchStatePatch0.1"),
            PlayerPrefs.GetString("PatchStateFood0.1"), PlayerPrefs.GetString("PatchStateFruit0.1"), PlayerPrefs.GetString("PatchStateDecorate0.1")));
        Assert.Contains("PatchTimeStart0.1=" + component.timeStart, File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void APanelGrowsUntilPastNineTenthsAndHidesOnceShrunkBelowOneTenth()
    {
        // Scene.Build leaves the fruit panel hidden, so it is shown first.
        ui.panelFruit.SetActive(true);
        ScalePanelShop scale = ui.panelFruit.GetComponent<ScalePanelShop>();
        scale.ScaleBig();
        // ScaleBig starts the panel at a tenth of full size.
        Assert.Equal(0.1f, scale.transform.localScale.x);
        Frames(9);
        Assert.Equal(ScalePanelShop.StateScale.Sbig, scale.state);
        // Three frames later, growth has stopped at 0.98, past nine-tenths, and the state is back
        // to None.
        Frames(3);
        Assert.Equal(ScalePanelShop.StateScale.None, scale.state);
        Assert.Equal(0.98f, scale.transform.localScale.x, 3);

        // While shrinking, the panel stays active for ten frames and is hidden on the eleventh.
        scale.ScaleSmall();
        Frames(10);
        Assert.True(ui.panelFruit.activeSelf);
        Engine.Frame();
        Assert.False(ui.panelFruit.activeSelf);
    }

    [Fact]
    public void OpeningAShopPanelGrowsItAndHidesTheShop()
    {
        // isBlock starts false so that the check below shows ShowFood set it.
        ui.isBlock = false;
        ui.ShowFood();
        // ShowFood shows an ad before its click sound.
        Assert.Equal("ad: a full-screen ad shows|sound: click2", output.ToString().Trim().Replace(Environment.NewLine, "|"));
        Assert.NotNull(game.sprite);
        Assert.NotNull(Decorate.instance.sprite);
        Assert.True(ui.panelFood.activeSelf && ui.isBlock && ShowBoardShop.instance.board.activeSelf);
        Assert.Equal(ScalePanelShop.StateScale.Sbig, ui.panelFood.GetComponent<ScalePanelShop>().state);
        Assert.False(ui.panelShop.activeSelf || ui.panelDelete.activeSelf);

        // Build set both picked sprites; opening the food panel keeps them, but opening the barn
        // panel clears both.
        ui.ShowBarn();
        Assert.Null(game.sprite);
        Assert.Null(Decorate.instance.sprite);
    }

    [Fact]
    public void LeavingAPanelShrinksItAndGoesOnToTheSelectItemPanelOrTheShop()
    {
        // Leaving the decorate panel opens the select-item panel with the shop still hidden, and
        // leaving that panel returns to the shop.
        ui.ShowPanelDecorate();
        ui.ExitPanel();
        Assert.Equal(ScalePanelShop.StateScale.Ssmall, ui.panelDecorate.GetComponent<ScalePanelShop>().state);
        Assert.True(ui.panelSelectItem.activeSelf && !ui.panelShop.activeSelf && !ui.isBlock);
        ui.ExitSelectItem();
        Assert.True(!ui.panelSelectItem.activeSelf && ui.panelShop.activeSelf && ui.panelDelete.activeSelf);

        // The feed-food button opens panelAnimal, and Exit shrinks it and brings the shop and
        // delete panels back.
        ui.ShowPanelFeedFood();
        ui.Exit();
        Assert.Equal(ScalePanelShop.StateScale.Ssmall, ui.panelAnimal.GetComponent<ScalePanelShop>().state);
        Assert.True(ui.panelShop.activeSelf && ui.panelDelete.activeSelf && !ui.isBlock);
    }

    [Fact]
    public void EscapeSavesOnceAndOpensTheExitDialog()
    {
        game.coin = 9;
        // Engine.keys is not cleared, so Escape stays held through both frames, yet the file keeps
        // coin 9 from the first frame and only one ad shows.
        Engine.keys.Add(KeyCode.Escape);
        Engine.Frame();
        game.coin = 10;
        Engine.Frame();
        Assert.True(ui.panelExit.activeSelf);
        Assert.Contains("Coin=9", File.ReadAllLines("PlayerPrefs.txt"));
        Assert.Equal("ad: a full-screen ad shows", output.ToString().Trim());

        // NoSaveGame closes the dialog; YesSaveGame then asks the engine to quit.
        ui.NoSaveGame();
        Assert.False(ui.panelExit.activeSelf);
        ui.YesSaveGame();
        Assert.True(Engine.quit);
    }
}
