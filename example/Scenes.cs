/*
 * Builds the object sets for three scenes: the game, the ad sample and the tool. Game adds the
 * managers, the camera with its screens, the alert view and the text and button objects, fills the
 * fields that the components read, and only then activates everything in array order. Ase places
 * the sample menu and installs a Host.loadLevel handler that builds the one sample scene present.
 * Tool adds a single VSTool component.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds what the Unity scenes would hold. Each object is built inactive, its
/// inspector fields are set, and then it is activated, as a scene load does.
/// </summary>
public static class Scenes
{
    /// <summary>Stands for a screen that this code does not hold (the menu, the options, the game...).</summary>
    public class BlankScreen : MonoBehaviour
    {
    }

    /// <summary>
    /// Created once and kept across restarts, since Host.Reset does not touch it, so every game
    /// scene uses the same port.
    /// </summary>
    private static TimeServer timeServer;

    private static GameObject Inactive(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    private static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    public static void Game()
    {
        var managers = Inactive("Managers");
        var camera = Inactive("Main Camera");
        var alert = Inactive("AlertView");

        var assets = managers.AddComponent<AssetsPipeline>();
        assets.mobileTransparentShader = Shader.Find("Unlit/Transparent");
        // The number of placeholder textures comes from the resource's length: 2048 bytes would
        // give 512 textures, named sprite0 to sprite511.
        var count = ((TextAsset)Resources.Load("sprite")).bytes.Length / 4;
        assets.assets = Enumerable.Range(0, count).Select(i => new Texture2D(1, 1) { name = "sprite" + i }).ToArray();
        managers.AddComponent<GameManager>();
        var audio = managers.AddComponent<VSAudio>();
        // NorriliaLoadMusic looks clips up by name; a name not in this list leaves the music clip
        // unchanged.
        audio.musics = new[] { Clip("choixmenu") };
        // Sound ids 0 to 122 exist. A higher id passed to NorriliaPlaySound indexes past the array
        // and throws.
        audio.sounds = Enumerable.Range(0, 123).Select(i => Clip("sound" + i)).ToArray();
        managers.AddComponent<VSLocalization>();
        timeServer = timeServer ?? new TimeServer();
        managers.AddComponent<VSServerTime>().url = timeServer.Url + "/gettime.php";
        var screens = managers.AddComponent<ScenesManager>();

        camera.AddComponent<Camera>();
        camera.transform.localPosition = new Vector3(-58.47686f, -65, 4.65f);
        camera.AddComponent<VSAnimation>();
        var gui = camera.AddComponent<VSGui>();
        gui.guiStyle = new GUIStyle();
        gui.guiStyleBack = new GUIStyle();
        gui.av = alert.AddComponent<AlertView>();
        var blank = camera.AddComponent<BlankScreen>();
        // ScenesManager.currentScene indexes this array. Only 2, 4 and 6 are real screens, and
        // every other index shares the same BlankScreen component.
        screens.scenes = new MonoBehaviour[]
        {
            blank, blank, camera.AddComponent<Credits>(), blank, camera.AddComponent<Difficulty>(), blank, camera.AddComponent<ChoixNiveaux>(), blank
        };
        camera.AddComponent<quitter>().VsG = gui;

        // The Skip/Take ranges below depend on this order. Indices 3 to 5 get text meshes, indices
        // 4 to 6 (Text_Oui, Text_Non, Croix) get buttons, and index 7 is the pinned object.
        var objects = new[] { managers, camera, alert, Inactive("Text_Exit"), Inactive("Text_Oui"), Inactive("Text_Non"), Inactive("Croix"), Inactive("Pinned") };
        foreach (var text in objects.Skip(3).Take(3))
        {
            text.AddComponent<EasyFontTextMesh>();
        }
        foreach (var button in objects.Skip(4).Take(3))
        {
            button.AddComponent<gamebutton>();
        }
        // A 2x2 box centred on the origin gives AutoResolution a size to align.
        objects[7].AddComponent<Renderer>().bounds = new Bounds(new Vector3(0, 0), new Vector3(2, 2, 0));
        var pin = objects[7].AddComponent<AutoResolution>();
        pin.cam = camera.GetComponent<Camera>();
        pin.alignment = AutoResolution.Alignment.Left;
        pin.Marging = 0.5f;

        foreach (var go in objects)
        {
            go.SetActive(true);
        }
    }

    /// <summary>The ad sample's menu; of its three sample scenes only ChartBoostExample is in this code.</summary>
    public static void Ase()
    {
        new GameObject("ASE_MainMenuExample").AddComponent<ASE_MainMenuExample>();
        // Host.LoadLevel destroys the unkept objects before calling this. Any other sample name
        // therefore leaves an empty scene.
        Host.loadLevel = name =>
        {
            if (name == "ChartBoostExample")
            {
                new GameObject(name).AddComponent<ASE_ChartBoostExample>();
            }
        };
    }

    public static void Tool()
    {
        new GameObject("VSTool").AddComponent<VSTool>();
    }
}
