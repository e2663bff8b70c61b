using System;
using UnityEngine;

/// <summary>
/// A patch of land holding a food crop, a fruit tree or a decoration; Save keeps its fields under
/// its id. namePath is the crop's name as Harvest knows it.
/// </summary>
public class Pacth : MonoBehaviour {

    public enum StatePatch
    {
        Empty,
        Food,
        Fruit,
        Decorate
    }
    public enum StateGrow
    {
        None,
        Seed,
        Grow,
        Ripe
    }
    public enum StateDecorate
    {
        None,
        Placed
    }
    public string id;
    public bool isPatch;
    public string namePath;
    public DateTime timeStart;
    public float spanTime;
    public StatePatch sPatch;
    public StateGrow sFood, sFruit;
    public StateDecorate sDecorate;
}
