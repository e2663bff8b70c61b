// The example host does Unity's part: it builds the objects that the scene would hold, runs
// frames and reads one command a line: "Type.Method arg..." (a GameObject argument by its name),
// "key Escape" or "frames N". After each it prints a line that stands in for the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

Scene.Build();
Engine.Frame();
Scene.Print();
while (!Engine.quit && Console.ReadLine() is string line)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length == 0) continue;
        if (words[0] == "key")
        {
            Engine.keys.Add(Enum.Parse<KeyCode>(words[1]));
            Engine.Frame();
            Engine.keys.Clear();
        }
        else if (words[0] == "frames")
        {
            for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
        }
        else if (Scene.Call(words))
        {
            Engine.Frame();
        }
        else
        {
            Console.WriteLine("no such type or method: " + line);
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
    Scene.Print();
}

public static class Scene
{
    static List<Component> parts = new List<Component>();
    static List<GameObject> panels = new List<GameObject>();

    /// <summary>
    /// Makes the scene's objects and sets their public fields as the inspector would.
    /// </summary>
    public static void Build()
    {
        parts.Clear();
        panels.Clear();
        GameManager game = Add<GameManager>("GameManager");
        game.coin = 100;
        game.level = 1;
        game.hasexperience = 100;
        game.sprite = new Sprite { name = "picked" };
        Add<Decorate>("Decorate").sprite = new Sprite { name = "picked" };
        Add<Harvest>("Harvest");
        Add<GoogleMobileAdsDemoScript>("Ads");

        Save save = Add<Save>("Save");
        save.Barn = new GameObject("Barn");
        Add<Barn>("Chuongga", save.Barn);
        Add<Barn>("Chuongbo", save.Barn);
        save.Patch = new GameObject("Patch");
        string[] crops = { "luami", "ngo", "tao", "cam" };
        for (int i = 0; i < 2; i++)
        {
            GameObject group = new GameObject("Group" + i);
            group.transform.SetParent(save.Patch.transform);
            for (int j = 0; j < 2; j++) Add<Pacth>(crops[2 * i + j], group).namePath = crops[2 * i + j];
        }

        AudioManager audio = Add<AudioManager>("AudioManager");
        audio.gameObject.AddComponent<AudioSource>();
        foreach (FieldInfo field in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            field.SetValue(audio, new AudioClip { name = field.Name });
        }

        ShowBoardShop board = Add<ShowBoardShop>("ShowBoardShop");
        board.board = Panel("board", false);
        UIcontroller ui = Add<UIcontroller>("UIcontroller");
        foreach (FieldInfo field in typeof(UIcontroller).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // The shop and delete buttons show at first; the five shop panels grow and shrink.
            GameObject panel = Panel(field.Name, field.Name == "panelDelete" || field.Name == "panelShop");
            if (!new[] { "panelDelete", "panelShop", "panelSelectItem", "panelExit" }.Contains(field.Name))
            {
                parts.Add(panel.AddComponent<ScalePanelShop>());
            }
            field.SetValue(ui, panel);
        }
    }

    static T Add<T>(string name, GameObject parent = null) where T : MonoBehaviour, new()
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.SetParent(parent.transform);
        T part = o.AddComponent<T>();
        parts.Add(part);
        return part;
    }

    static GameObject Panel(string name, bool shown)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(shown);
        panels.Add(panel);
        return panel;
    }

    /// <summary>
    /// Calls Type.Method on the scene's object of that type, as a button or another script would;
    /// false when there is no such type or method.
    /// </summary>
    public static bool Call(string[] words)
    {
        string[] name = words[0].Split('.');
        Component part = parts.FirstOrDefault(p => p.GetType().Name == name[0]);
        MethodInfo method = name.Length == 2 ? part?.GetType().GetMethod(name[1]) : null;
        if (method == null || method.GetParameters().Length != words.Length - 1) return false;
        object[] args = method.GetParameters().Select((p, i) => p.ParameterType == typeof(GameObject)
            ? GameObject.Find(words[i + 1]) : Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray();
        method.Invoke(part, args);
        return true;
    }

    public static void Print()
    {
        GameManager game = GameManager.instance;
        Console.WriteLine("coin " + game.coin + ", level " + game.level + ", experience " + game.experience + "/" + game.hasexperience
            + " | " + string.Join(", ", panels.Where(p => p.activeSelf).Select(p => p.name + " " + p.transform.localScale.x.ToString("0.00"))));
    }
}
