/*
 * Tests Setup with console output captured, since the stub Debug writes there: Awake must create a
 * Main unless one is already set, Update keeps retrying the asset bundle under MODBIN_PATH until
 * its file appears, and the 0 key spawns a CementCube above the cursor once the bundle has loaded.
 */
using System;
using System.IO;
using System.Linq;
using CementLib.Core;
using CementTools;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class SetupTests
{
    readonly StringWriter console = new StringWriter();
    readonly Setup setup;

    public SetupTests()
    {
        Console.SetOut(console);
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        Camera.main.transform.position = Vector3.up * 10;
        Mouse.current = new Mouse();
        Keyboard.current = new Keyboard();
        setup = new GameObject("CementLib").AddComponent<Setup>();
    }

    [Fact]
    public void AwakePatchesAndKeepsAMainThatWasSet()
    {
        setup.Awake();
        Assert.NotNull(setup.mainClass);
        Assert.Contains("Harmony patched!", console.ToString());

        var main = new Main();
        setup.mainClass = main;
        setup.Awake();
        Assert.Same(main, setup.mainClass);
    }

    [Fact]
    public void UpdateRetriesTheBundleUntilItsFileIsThere()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        Cement.Singleton.MODBIN_PATH = folder;
        setup.Awake();
        setup.Update();
        setup.Update();
        Assert.True(setup.tryLoadBundle);
        // Splitting on the phrase yields one more piece than it has occurrences, so two failed
        // Updates show as two warnings.
        Assert.Equal(2, console.ToString().Split("Warning: Error occured").Length - 1);

        File.Copy("modbin/coretests", Path.Combine(folder, "coretests"));
        setup.Update();
        Assert.False(setup.tryLoadBundle);
        Assert.Equal("CementCube", setup.testCementCube.name);
        Assert.EndsWith("Done!" + Environment.NewLine, console.ToString());
    }

    [Fact]
    public void TheZeroKeySpawnsACubeAboveTheCursorOnceTheBundleHasLoaded()
    {
        Cement.Singleton.MODBIN_PATH = "missing";
        setup.Awake();
        Keyboard.current.digit0Key.wasPressedThisFrame = true;
        setup.Update();
        Assert.Contains("Error: Feck", console.ToString());
        // A failed load spawns nothing, so Setup's own GameObject is still the last in the stub's
        // scene list.
        Assert.Same(setup.gameObject, GameObject.FindObjectsOfType<GameObject>().Last());

        Cement.Singleton.MODBIN_PATH = "modbin";
        Mouse.current.position.value = new Vector2(-3, 7);
        setup.Update();
        GameObject spawned = GameObject.FindObjectsOfType<GameObject>().Last();
        Assert.Equal("CementCube(Clone)", spawned.name);
        // The camera at (0, 10, 0) and mouse (-3, 7) hit the ground at (-3, 0, 7); the cube sits 2
        // units above that.
        Assert.Equal(new Vector3(-3, 2, 7), spawned.transform.position);
        Assert.EndsWith("Ok" + Environment.NewLine + "Warning: Done" + Environment.NewLine, console.ToString());
    }
}
