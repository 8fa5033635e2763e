// The host's stand-in for the two Unity scene files and their prefabs: it builds GameMenuScene and
// GamePlayScene from the game's real scripts, with blank placeholders where art would be.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

internal static partial class Scenes
{
    /// <summary>
    /// A new object is in the scene unless prefab is true. Its position is relative to the parent's
    /// position at creation: x = 1 under a parent at (2, 1) gives (3, 1).
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, bool prefab = false)
    {
        var go = new GameObject(name, !prefab);
        go.SetParent(parent);
        go.transform.position = (parent == null ? new Vector3() : parent.transform.position) + new Vector3(x, y);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component, new()
    {
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The tag is written only when one is given; otherwise it is left unchanged.
    /// </summary>
    static GameObject Box(GameObject go, float w, float h, bool trigger, string tag = null)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(w, h);
        box.isTrigger = trigger;
        if (tag != null)
            go.tag = tag;
        return go;
    }

    /// <summary>
    /// Gravity defaults to 0, so only bodies given a scale fall.
    /// </summary>
    static Rigidbody2D Body(GameObject go, float gravity = 0f)
    {
        var body = go.AddComponent<Rigidbody2D>();
        body.gravityScale = gravity;
        return body;
    }

    /// <summary>
    /// Each button is registered so Click can find it by its method name; the method name can
    /// differ from the object's name.
    /// </summary>
    static GameObject Button(string name, MonoBehaviour target, string method, GameObject parent, bool active = true)
    {
        var go = Obj(name, parent);
        go.SetActive(active);
        Program.Buttons.Add((go, target, method));
        return go;
    }

    static void Set(object script, string field, object value)
    {
        // Private fields are reached too. A misspelled name makes GetField return null, so the
        // call throws while the scene is built, and a value of the wrong type makes SetValue
        // throw.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>
    /// Every GameObject, Text, Slider, AudioSource and AudioClip field the inspector would show and
    /// that is still unset gets a new object named after the field: blank, as there is no art.
    /// </summary>
    static void Fill(Component script, bool prefab = false)
    {
        // DeclaredOnly leaves inherited fields alone. Fields set earlier are skipped, so Set
        // before Fill wins. A private field is filled only if it is marked SerializeField.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if (f.GetValue(script) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField))))
                continue;
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(script, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(GameObject))
                f.SetValue(script, Obj(f.Name, prefab ? null : script.gameObject, prefab: prefab));
            else if (f.FieldType == typeof(Text))
                f.SetValue(script, Add<Text>(Obj(f.Name, script.gameObject)));
            else if (f.FieldType == typeof(Slider))
                f.SetValue(script, Add<Slider>(Obj(f.Name, script.gameObject)));
            else if (f.FieldType == typeof(AudioSource))
                f.SetValue(script, Add<AudioSource>(Obj(f.Name, script.gameObject)));
        }
    }

    /// <summary>A script on an object of its own, with its unset fields filled.</summary>
    static T Script<T>(string name = null) where T : MonoBehaviour, new()
    {
        // Without a name, the object takes the script's type name, for example GameManager.
        var script = Add<T>(Obj(name ?? typeof(T).Name));
        Fill(script);
        return script;
    }

    static void Inactive(params GameObject[] objects)
    {
        foreach (GameObject go in objects)
            go.SetActive(false);
    }

    /// <summary>A sliding menu panel: resting off screen in the upper stop box, it shows at the lower one.</summary>
    static T Panel<T>(string name, float x) where T : MonoBehaviour, new()
    {
        // At y 10 the panel rests in the upper stop box, StopBox2LevelMapTable; the lower box,
        // StopBoxLevelMapTable, is at y 0. Each panel gets its own x so they do not overlap.
        var go = Box(Obj(name, null, x, 10f), 1f, 1f, true);
        Body(go);
        var panel = Add<T>(go);
        // speed is set by name through reflection, so it reaches the field even if it is private.
        Set(panel, "speed", 10f);
        return panel;
    }

    internal static void Menu(bool testStore)
    {
        Program.Buttons.Clear();
        Script<GameManager>();
        Script<SoundManager>();
        var missions = Script<MissionManager>();
        // The rank success images start hidden.
        Inactive(missions.ImaSuccessChuuninLevel, missions.ImaSuccessJouninLevel, missions.ImaSuccessSanninLevel);
        var menu = Script<MenuGameBTN>();
        Inactive(menu.ImageLoading, menu.ImageFailed);
        Script<TXTManager>();
        Script<SetLevelUserNow>();
        Script<GameStoreManager>();

        var levelMap = Panel<LevelMapMove>("LevelMapTable", -6f);
        foreach (string handler in new[] { "StarGameBTN", "CloseMenuGameBTN", "MenuGameSetMapNextBTN", "MenuGameSetMapBackBTN" })
            Button(handler, menu, handler, levelMap.gameObject);
        var levelPanel = Panel<LevelPanelMove>("LevelPanel", -2f);
        Button("MenuGameLevelPanelCloseBTN", menu, "MenuGameLevelPanelCloseBTN", levelPanel.gameObject);
        Button("ResetUserWinMission", menu, "ResetUserWinMission", levelPanel.gameObject);
        var goldPanel = Panel<GoldPanelMove>("GoldPanel", 2f);
        Button("MenuGameGoldPanelBTNClose", menu, "MenuGameGoldPanelBTNClose", goldPanel.gameObject);
        var store = Panel<GameStorePanelMove>("GameStorePanel", 6f);
        foreach (string handler in new[] { "MenuGameStoreCloseBTN", "MenuGameStoreNextPageBTN", "ResetStoreBTN" })
            Button(handler, menu, handler, store.gameObject);
        store.ChuuninStore = Obj("ChuuninStore", store.gameObject);
        store.JoninStore = Obj("JoninStore", store.gameObject);
        store.SaninStore = Obj("SaninStore", store.gameObject);

        // The buy buttons and bought icons that SetLoadImageSuccessStorePanel switches, on their rank's page.
        var icons = Add<SetLoadImageSuccessStorePanel>(Obj("SetLoadImageSuccessStorePanel"));
        // Each rank page holds its skills: Kunai2 and Kunai3 are on Chuunin, Fire and Wind on
        // Jonin, and Rock, Thunder and Water on Sanin.
        var pages = new Dictionary<string, GameObject> { { "Kunai2", store.ChuuninStore }, { "Kunai3", store.ChuuninStore }, { "Fire", store.JoninStore }, { "Wind", store.JoninStore }, { "Rock", store.SaninStore }, { "Thunder", store.SaninStore }, { "Water", store.SaninStore } };
        foreach (var page in pages)
        {
            // For Fire this creates FireSkillBuyBTN with the handler StoreFireSkillBTN and the
            // icon IconSuccessFireSkillBuyBTN, and the SetLoadImageSuccessStorePanel fields must
            // carry those names.
            Set(icons, page.Key + "SkillBuyBTN", Button(page.Key + "SkillBuyBTN", menu, "Store" + page.Key + "SkillBTN", page.Value));
            Set(icons, "IconSuccess" + page.Key + "SkillBuyBTN", Obj("IconSuccess" + page.Key + "SkillBuyBTN", page.Value));
        }

        foreach (string handler in new[] { "PlayGameBTN", "CloseGameBTN", "MenuGameStoreBTN", "MenuGameLevelPanelBTN", "MenuGameGoldPanelBTN" })
            Button(handler, menu, handler, null);
        Box(Obj("StopBox2LevelMapTable", null, 0f, 10f), 20f, 1f, true, "StopBox2LevelMapTable");
        Box(Obj("StopBoxLevelMapTable", null, 0f, 0f), 20f, 1f, true, "StopBoxLevelMapTable");
        if (testStore)
            Script<TestStore>();
    }
}
