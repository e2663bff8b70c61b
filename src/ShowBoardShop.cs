/*
 * Shows the shop's board, which the scene builds hidden at start.
 */
using UnityEngine;

public class ShowBoardShop : MonoSingleton<ShowBoardShop> {

    public GameObject board;

    public void ShowBoard()
    {
        board.SetActive(true);
    }
}
