// A plain stand-in for the ad service, which is not rebuilt: it only tells that an ad would show.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowFull()
    {
        Console.WriteLine("ad: a full-screen ad shows");
    }
}
