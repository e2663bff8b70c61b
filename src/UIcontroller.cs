/*
 * Drives the shop and panel UI. Each Show method shows an ad, plays a click, opens one panel with
 * its grow animation, hides the shop and remembers that panel so ExitPanel or Exit can shrink it
 * later. isBlock is set while a panel is open and cleared when it closes. Update also saves the
 * game and opens an exit dialog when Escape is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIcontroller : MonoSingleton<UIcontroller> {

    public GameObject panelDecorate, panelFood, panelFruit, panelBarn, panelAnimal, panelDelete,panelShop,panelSelectItem,panelExit;

    public bool isBlock, isMove, isExit;
    private GameObject go;
    private Save save;
    private ShowBoardShop board;
	void Start () {
        save = MonoSingleton<Save>.instance;
        board = MonoSingleton<ShowBoardShop>.instance;
        isBlock = true;
        isMove = true;
    }
    void Update()
    {
        // Checking that the exit panel is inactive makes the ad and save run once per opening, not
        // on every frame the key is held.
        if(Input.GetKey(KeyCode.Escape) && !panelExit.gameObject.activeSelf)
        {
            MonoSingleton<GoogleMobileAdsDemoScript>.instance.ShowFull();
            save.SaveGame();
            panelExit.SetActive(true);
        }
    }
    public void YesSaveGame()
    {
        // The game was already saved when the dialog opened, so quitting needs no further save.
        Application.Quit();
    }
    public void NoSaveGame()
    {
        isExit = false;
        panelExit.SetActive(false);
    }
    public void ShowPanelDecorate()
    {
        MonoSingleton<GoogleMobileAdsDemoScript>.instance.ShowFull();
        // Clears any sprite held by GameManager and Decorate before a shop panel opens; ShowFood
        // and ShowPanelFeedFood skip this step.
        GameManager.instance.ConfirmClearSprite();
        Decorate.instance.ClearSprite();
        AudioManager.instance.Click1();
        board.ShowBoard();
        panelDecorate.SetActive(true);
        panelDecorate.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Sbig; 
        HideShop();
        isBlock = true;
        go = panelDecorate.gameObject;
    }
    public void ShowPanelFruit()
    {
        MonoSingleton<GoogleMobileAdsDemoScript>.instance.ShowFull();
        GameManager.instance.ConfirmClearSprite();
        Decorate.instance.ClearSprite();
        AudioManager.instance.Click1();
        board.ShowBoard();
        panelFruit.SetActive(true);
        panelFruit.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Sbig;
        HideShop();
        isBlock = true;
        go = panelFruit.gameObject;
    }
    public void ShowFood()
    {
        MonoSingleton<GoogleMobileAdsDemoScript>.instance.ShowFull();
        AudioManager.instance.Click2();
        board.ShowBoard();
        panelFood.SetActive(true);
        panelFood.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Sbig;
        HideShop();
        isBlock = true;
        go = panelFood.gameObject;
    }
    public void ShowBarn()
    {
        MonoSingleton<GoogleMobileAdsDemoScript>.instance.ShowFull();
        GameManager.instance.ConfirmClearSprite();
        Decorate.instance.ClearSprite();
        AudioManager.instance.Click2();
        board.ShowBoard();
        panelBarn.SetActive(true);
        panelBarn.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Sbig;
        HideShop();
        isBlock = true;
        go = panelBarn.gameObject;
    }
    public void ShowPanelFeedFood()
    {
        MonoSingleton<GoogleMobileAdsDemoScript>.instance.ShowFull();
        AudioManager.instance.Click2();
        // Unlike the other panels, this one opens without calling board.ShowBoard.
        panelAnimal.SetActive(true);
        panelAnimal.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Sbig;
        HideShop();
        isBlock = true;
        go = panelAnimal.gameObject;
    }

    /// <summary>
    /// The shop and delete panels are always hidden and shown together.
    /// </summary>
    public void HideShop()
    {
        panelShop.SetActive(false);
        panelDelete.SetActive(false);
    }
    public void ShowShop()
    {
        panelDelete.SetActive(true);
        panelShop.SetActive(true);
        
    }
    public void ShowSelectItem()
    {
        AudioManager.instance.Click1();
        panelSelectItem.SetActive(true);
        HideShop();
    }
    public void ExitPanel()
    {
        // Requires a Show method to have run first, since go is only assigned there; this shrinks
        // whichever panel opened last and returns to the item selector.
        go.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Ssmall;
        isBlock = false;
        ShowSelectItem();
    }
    public void Exit()
    {
        // Same shrink as ExitPanel, but returns to the shop and delete panels instead.
        go.GetComponent<ScalePanelShop>().state = ScalePanelShop.StateScale.Ssmall;
        isBlock = false;
        ShowShop();
    }
    
    public void ExitSelectItem()
    {
        AudioManager.instance.Click1();
        panelSelectItem.SetActive(false);
        ShowShop();
    }
}
