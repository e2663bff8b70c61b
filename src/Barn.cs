using System;
using UnityEngine;

/// <summary>
/// An animal pen; Save keeps its fields under its id.
/// </summary>
public class Barn : MonoBehaviour {

    public enum StateBarn
    {
        Empty,
        Growing,
        Ready
    }
    public string id;
    public bool isState;
    public DateTime timeStart, timeEnd;
    public int spantime;
    public StateBarn state;
}
