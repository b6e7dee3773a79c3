// The host's part, as the game's mod loader plays it: starts Setup, then runs one frame for each
// line of standard input, "x y" for the mouse's screen point and a third word "0" for the 0 key.
using System;
using CementLib.Core;
using UnityEngine;
using UnityEngine.InputSystem;

CementTools.Cement.Singleton.MODBIN_PATH = args[0];
Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
Camera.main.transform.position = Vector3.up * 10;
Mouse.current = new Mouse();
Keyboard.current = new Keyboard();
Setup setup = new GameObject("CementLib").AddComponent<Setup>();
setup.Awake();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    Mouse.current.position.value = new Vector2(float.Parse(words[0]), float.Parse(words[1]));
    Keyboard.current.digit0Key.wasPressedThisFrame = words.Length > 2 && words[2] == "0";
    setup.Update();
}

foreach (GameObject spawned in GameObject.FindObjectsOfType<GameObject>())
{
    if (spawned.name == "CementCube(Clone)")
    {
        Console.WriteLine(spawned.name + " " + spawned.transform.position);
    }
}
