/*
 * Builds the objects of each scene that Engine.Load asks for, after Register has handed Build to
 * Engine.SceneBuilder. Build first gives each script type listed for the scene an object and adds
 * the script to it. It then fills every script's own public fields by type and name, and last
 * hides the objects that start hidden. Scene objects are shared by name through Named, while
 * GameObject fields of Drawing, Score and BehaviourScript get prefabs made by Engine.Prefab, which
 * stay out of the scene. Named and ScriptsInScene are replaced on each build, and Program reads
 * them to press handlers, type into fields and print the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene that the scripts load, in place of the engine's scene files: every script on
/// an object of its own, and each public field filled as the inspector would.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every level shares this one array, and InGame tells a level from other scenes by comparing
    /// references, so a new level must reuse this array and not a copy of it.
    /// </summary>
    static readonly Type[] GameScene =
    {
        typeof(Menu1Camera), typeof(SetGame), typeof(Drawing), typeof(BehaviourScript), typeof(Score),
        typeof(Error1), typeof(Timer), typeof(Moves), typeof(Target1), typeof(Target2), typeof(Menu1OriLand),
        typeof(Menu1OriPort), typeof(PausePlay), typeof(NextLevelVisible), typeof(NextLevel), typeof(ClassicScore),
        typeof(MenuLogic),
    };

    /// <summary>
    /// Script types by scene name, in the order they get objects and are wired; loading a name
    /// missing here makes Build throw KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, Type[]> Scripts = new Dictionary<string, Type[]>
    {
        ["MainMenu"] = new[] { typeof(MainMenu), typeof(ClassicGameScript), typeof(MenuLogic), typeof(MainMenuCanvasLandscape), typeof(MainMenuCanvasPortret) },
        ["1"] = GameScene, ["1Casino"] = GameScene, ["1Gold"] = GameScene,
        ["7x7"] = GameScene, ["7x7Casino"] = GameScene, ["7x7Gold"] = GameScene,
        ["9x9"] = GameScene, ["9x9Casino"] = GameScene, ["9x9Gold"] = GameScene,
        ["GameOverMenu"] = new[] { typeof(GameOverText), typeof(GameOverButtons) },
        ["FacebookScene"] = new[] { typeof(FacebookProfile) },
        ["GooglePlayScene"] = new[] { typeof(GuiManager1) },
        ["Exit"] = new[] { typeof(Exit) },
    };

    /// <summary>
    /// Prefabs of the current scene by field name, so same-named fields on different scripts share
    /// one prefab.
    /// </summary>
    static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    /// <summary>The scene's objects by name: one object a name, shared by every script that names it.</summary>
    public static Dictionary<string, GameObject> Named { get; private set; } = new Dictionary<string, GameObject>();

    /// <summary>The scene's scripts, in the order they were added.</summary>
    public static List<MonoBehaviour> ScriptsInScene { get; private set; } = new List<MonoBehaviour>();

    public static bool InGame => Scripts[Engine.SceneName] == GameScene;

    public static void Register() => Engine.SceneBuilder = Build;

    /// <summary>
    /// The first script of type T in the scene; throws InvalidOperationException when the scene has
    /// none.
    /// </summary>
    public static T Script<T>() where T : MonoBehaviour => ScriptsInScene.OfType<T>().First();

    static void Build(string scene)
    {
        // Fresh tables for each scene, so the last scene's objects and prefabs are neither reused
        // nor wired again.
        Named = new Dictionary<string, GameObject>();
        prefabs = new Dictionary<string, GameObject>();
        // Every script exists before any field is wired, because Wire may point a field at another
        // script of the scene.
        ScriptsInScene = Scripts[scene].Select(Add).ToList();
        // Only fields declared on the script's own class are filled; where Wire gives null, the
        // field keeps the value the script already holds, such as its initializer.
        foreach (MonoBehaviour script in ScriptsInScene)
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                field.SetValue(script, Wire(script, field.FieldType, field.Name) ?? field.GetValue(script));
        // Hiding runs last, after wiring has made the panels and buttons that fields name.
        foreach (GameObject go in Named.Values)
            if (StartsHidden(go.name)) go.SetActive(false);
    }

    static MonoBehaviour Add(Type type)
    {
        // The camera script's object also gets a Camera, so Camera.main finds it for the raycasts.
        GameObject go = Object(type == typeof(Menu1Camera) ? "Main Camera" : type.Name);
        if (type == typeof(Menu1Camera)) go.AddComponent<Camera>();
        // These scripts' objects carry a Text, which Wire reuses for a same-named Text field and
        // Program's Print reads as the shown text.
        if (type == typeof(Moves) || type == typeof(Target1) || type == typeof(Target2)) go.AddComponent<Text>();
        // The orientation canvases get a Canvas, so Program's Visible can treat a disabled canvas
        // as hidden even while its object is active.
        if (type.Name.StartsWith("MainMenuCanvas") || type.Name.StartsWith("Menu1Ori")) go.AddComponent<Canvas>();
        return (MonoBehaviour)go.AddComponent(type);
    }

    static object Wire(MonoBehaviour script, Type type, string name)
    {
        // A GameObject field on these three scripts is a prefab to instantiate; on any other
        // script it is the scene object of that name, made if missing.
        if (type == typeof(GameObject))
            return script is Drawing || script is Score || script is BehaviourScript ? Prefab(name) : Object(name);
        // A UI field gets that component on the object named like the field, reusing one already
        // there, so a Text added in Add is the one that is wired.
        if (type == typeof(Text) || type == typeof(Image) || type == typeof(InputField))
            return Object(name).GetComponent(type) ?? Object(name).AddComponent(type);
        // Clips and skins are only named placeholders, a new one for each field.
        if (type == typeof(AudioClip)) return new AudioClip(name);
        if (type == typeof(GUISkin)) return new GUISkin(name);
        // A script field points at the first scene script of that type; when there is none, First
        // throws and the build stops.
        if (typeof(MonoBehaviour).IsAssignableFrom(type)) return ScriptsInScene.First(type.IsInstanceOfType);
        // Null leaves the field as it was (see Build).
        return null;
    }

    static GameObject Object(string name)
    {
        // The name is the only key: two fields with the same name on different scripts get one
        // shared object.
        if (!Named.ContainsKey(name)) Named[name] = new GameObject(name);
        return Named[name];
    }

    /// <summary>
    /// Blank placeholders outside the scene; the pieces and Neon can be clicked, and the markers
    /// carry their pool tags.
    /// </summary>
    static GameObject Prefab(string name)
    {
        if (prefabs.ContainsKey(name)) return prefabs[name];
        // Engine.Prefab keeps the prefab out of Engine.Objects, so it is neither run nor found by
        // tag until Instantiate copies it in.
        GameObject prefab = prefabs[name] = Engine.Prefab(name);
        // Button1 to Button24 and Neon get a Collider2D, which Instantiate copies so that their
        // clones can be hit by Physics2D.Raycast; for example Button7 and Button24 match, while
        // Button0 and Button25 do not.
        if (Regex.IsMatch(name, "^Button([1-9]|1[0-9]|2[0-4])$") || name == "Neon") prefab.AddComponent<Collider2D>();
        // Instantiate copies tags, so Neon clones start tagged NeonTag, the pool BehaviourScript
        // takes from, and are retagged Neon when lit as targets.
        if (name == "Neon") prefab.tag = "NeonTag";
        if (name == "Neon2") prefab.tag = "Neon2Tag";
        if (name == "NeonFade") prefab.tag = "Finish";
        return prefab;
    }

    /// <summary>What the scripts show only on an event starts hidden.</summary>
    static bool StartsHidden(string name) =>
        name.StartsWith("Panel") || name.StartsWith("ButtonExitPanel") || Regex.IsMatch(name, @"^Button\d+Targets\d$")
        || name.StartsWith("InputFieldName") || name == "ImageSoundDis"
        || name == "ButtonPlay1" || name == "ButtonPlay2" || name == "ButtonNextLevel1" || name == "ButtonHighScore1"
        || (InGame && (name == "TextYourScore1" || name == "TextScore1"));
}
