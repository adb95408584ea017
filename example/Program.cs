// Does Unity's part: builds the scene, then runs a frame for each input line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// These public objects are what Frame reports and the tests read back.
    /// </summary>
    public GameObject player = new GameObject(), label = new GameObject(), button = new GameObject(), shadow = new GameObject(), arrow = new GameObject();
    public ActivationController AC = new GameObject().AddComponent<ActivationController>();
    public Vector3 buttonPositionA = new Vector3(0, 0.2f, 0), buttonPositionB = new Vector3();
    private List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    public Program(){
        player.tag = "Player";
        label.AddComponent<RectTransform>();
        label.AddComponent<Text>();
        // Adding a RectTransform replaces the arrow's plain Transform before it is parented under
        // the label.
        arrow.AddComponent<RectTransform>().parent = label.transform;
        Add<TText>(label);
        Add<Uniformscaler>(new GameObject());
        GameObject buttonBase = new GameObject();
        // The base sits at x 3; its child button, at local y 0.2, also has world x 3.
        buttonBase.transform.localPosition = new Vector3(3, 0, 0);
        button.transform.parent = buttonBase.transform;
        button.transform.localPosition = buttonPositionA;
        Set(Add<InteractableController>(buttonBase), "reach", 1f);
        Set(Add<InteractableController>(button), "reach", 1.5f);
        Set(Add<OtherButton>(buttonBase), "button", button, "buttonPositionA", buttonPositionA, "buttonPositionB", buttonPositionB, "AC", AC, "buttonShadow", shadow);
        // Start runs once per script in the order added, after the fields above are set.
        scripts.ForEach(script => Call(script, "Start"));
    }

    private T Add<T>(GameObject gameObject) where T : MonoBehaviour, new(){
        T script = gameObject.AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    /// <summary>
    /// Takes alternating names and values; each name must be a non-public instance field, or
    /// GetField gives null and this throws.
    /// </summary>
    private static void Set(object script, params object[] fields){
        for(int i = 0; i < fields.Length; i += 2){
            script.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, fields[i + 1]);
        }
    }

    private static void Call(object script, string method){
        // Finds only a non-public instance method taking no arguments.
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
    }

    public string Frame(string line){
        // Split() breaks on whitespace: "3.5 E" puts the player at x 3.5 and makes E the only key
        // down this frame.
        string[] words = line.Split();
        player.transform.localPosition = new Vector3(float.Parse(words[0]), 0, 0);
        Input.keysDown = words.Skip(1).Select(Enum.Parse<KeyCode>).ToHashSet();
        // Update runs in the same order as Start.
        scripts.ForEach(script => Call(script, "Update"));
        return $"{label.GetComponent<Text>().text}  arrow {arrow.transform.rotation}  button {button.transform.localPosition}  shadow {shadow.activeSelf}  activated {AC.Activated}";
    }

    public static void Main(){
        Program game = new Program();
        string line;
        // Stops at end of input or once Application.isPlaying is cleared.
        while(Application.isPlaying && (line = Console.ReadLine()) != null){
            Console.WriteLine(game.Frame(line));
        }
    }
}
