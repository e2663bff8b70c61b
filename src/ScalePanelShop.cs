/*
 * Animates a panel's uniform scale once per frame. ScaleBig resets it to 0.1 and grows it by 0.08
 * each Update until it passes 0.9. ScaleSmall shrinks it by 0.08 each Update and hides the object
 * below 0.1.
 */
using UnityEngine;

public class ScalePanelShop : MonoBehaviour
{
    bool isScale;
    public enum StateScale
    {
        None,
        Sbig,
        Ssmall
    }
    public StateScale state;

    float x;

    public void ScaleBig()
    {
        state = StateScale.Sbig;
        x = 0.1f;
        transform.localScale = new Vector2(0.1f, 0.1f);
    }

    public void ScaleSmall()
    {
        state = StateScale.Ssmall;
    }
    private void Update()
    {
        if (state == StateScale.Sbig)
        {
            // The step is fixed per frame and not scaled by time, so the animation speed depends
            // on frame rate.
            x += 0.08f;
            transform.localScale = new Vector2(x, x);
            if (x > 0.9f)
            {
                state = StateScale.None;
            }
        }

        if (state == StateScale.Ssmall)
        {
            x -= 0.08f;
            transform.localScale = new Vector2(x, x);
            if (x < 0.1f)
            {
                gameObject.SetActive(false);
            }
        }

    }
}
