/*
 * Sets up the mod. Awake applies Harmony patches and creates the shared Main helper. Update keeps
 * trying each frame to load a test cube prefab from an asset bundle until a bundle loads. After
 * that, pressing 0 spawns a copy above the point under the mouse cursor, using the Main created in
 * Awake.
 */
using BepInEx;
using HarmonyLib;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.InputSystem;

namespace CementLib.Core
{
    #region Plugin class
    /// <summary>
    /// The main instance of the CementLib's plugin
    /// </summary>
    [BepInPlugin("com.example.cementlib", "CementLib", "0.0.1")]
    public class Setup : CementTools.CementMod
    {
        /// <summary>
        /// Main class containing helpful functions to ease Cement development
        /// </summary>
        public Main mainClass;
        /// <summary>
        /// Test asset bundle
        /// </summary>
        public AssetBundle coreDebugBundle;
        /// <summary>
        /// Test cube asset
        /// </summary>
        public GameObject testCementCube;
        
        /// <summary>
        /// While true, Update attempts the bundle load every frame.
        /// </summary>
        public bool tryLoadBundle = true;

        /// <summary>
        /// Setup the CementLib instance.
        /// </summary>
        public void Awake()
        {
            Harmony harmony = new Harmony("com.example.cementlibpatches");   // Initates harmony
            // PatchAll applies every Harmony patch class found in this assembly.
            harmony.PatchAll();                                              // Patches Harmony
            Debug.Log("Harmony patched!");

            if (mainClass == null)
            {
                mainClass = new Main();
            }
        }

        /// <summary>
        /// Updates test assets
        /// </summary>
        public void Update()
        {
            // Assetbundle Test
            if (tryLoadBundle)
            {
                try
                {
                    coreDebugBundle = AssetBundle.LoadFromFile(Path.Combine(CementTools.Cement.Singleton.MODBIN_PATH, "coretests"));
                    testCementCube = coreDebugBundle.LoadAsset<GameObject>("CementCube");

                    // Passing false unloads only the bundle's file data, so the already loaded
                    // cube prefab stays usable.
                    coreDebugBundle.Unload(false);
                }
                catch (Exception e)
                {
                    // tryLoadBundle stays true here, so the load is attempted again next frame.
                    Debug.LogWarning("Error occured when trying to load AssetBundle. Retrying. Error is " + e);
                }
            }
            if (coreDebugBundle != null)
            {
                tryLoadBundle = false;
                Debug.Log("Done!");
            }

            if (Keyboard.current != null && Keyboard.current.digit0Key.wasPressedThisFrame)
            {
                if (testCementCube != null)
                {
                    Debug.Log("Ok");
                    GameObject go = GameObject.Instantiate(testCementCube);
                    // The spawn point is the raycast hit plus two units up: a hit at (5, 0, 3)
                    // gives (5, 2, 3). With no mouse or no hit, it is (0, 2, 0).
                    go.transform.position = mainClass.GetCursorPosition(Vector3.up * 2);
                    Debug.LogWarning("Done");
                }
                else
                {
                    Debug.LogError("Feck");
                }
            }
        }
    }
    #endregion
}
