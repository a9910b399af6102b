// The main scene as Unity would load it: the camera, one object per game component, their UI as child
// objects named "<Component>.<field>", the prefabs and list data, with blank placeholder art and sound.
// It plays frames and runs the typed commands of the example.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene's objects in Build and runs one command line at a time through Run, finding
/// components by their type's Name in held.
/// </summary>
public class MainScene
{
    /// <summary>
    /// Order matters: Build and Show treat every entry from MyFish_Menu onward, the Skip(7) part,
    /// as a menu that starts hidden. The first seven entries stay active.
    /// </summary>
    static readonly Type[] GameComponents =
    {
        typeof(Data), typeof(UI_Control), typeof(FishObject), typeof(MainCamera), typeof(Sound_Control), typeof(AdMob), typeof(Localizing),
        typeof(MyFish_Menu), typeof(FishShop_Menu), typeof(Laboratory_Menu), typeof(Boast_Menu), typeof(Reward_Menu), typeof(Finish_Menu),
        typeof(Purchase_Menu), typeof(Picture_Menu), typeof(Option_Menu), typeof(Coupon_Menu), typeof(DisplayTextPanel), typeof(LuckyItem), typeof(LuckItemValue),
    };

    /// <summary>
    /// Public fields with these names are left null by Fill, whatever their type.
    /// </summary>
    static readonly HashSet<string> RuntimeOnly = new HashSet<string> { "catchFish_01_Object", "catchFish_01_FishMove", "tex" };
    /// <summary>
    /// One instance per type. Fill uses it to wire any field of a held type to that shared
    /// instance.
    /// </summary>
    readonly Dictionary<Type, Component> held = new Dictionary<Type, Component>();
    GameObject prefabs;

    /// <summary>
    /// Throws KeyNotFoundException for a type that Build did not put in held.
    /// </summary>
    public T Get<T>() where T : Component => (T)held[typeof(T)];

    /// <summary>
    /// Puts the game's static state back to its starting values before building, so a second Load
    /// in the same process starts the same way as the first.
    /// </summary>
    public static MainScene Load(string dataDir, SystemLanguage language = SystemLanguage.English, bool offline = false, int seed = -1)
    {
        // Open generic definitions are skipped because their initializer cannot be called without
        // type arguments.
        foreach (Type t in typeof(Data).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition && t.TypeInitializer != null))
        {
            // Constants and readonly fields are not cleared here. Rerunning the initializer below
            // assigns whatever it assigns.
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
            {
                // Value types get their zero value, for example 0, false or a zeroed Vector3.
                // Reference types get null.
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            }
            // The last argument, skipVisibility, lets the method call a private static
            // constructor. The emitted body is only that call followed by a return.
            var rerun = new DynamicMethod("Rerun", null, Type.EmptyTypes, t.Module, true);
            rerun.GetILGenerator().Emit(OpCodes.Call, t.TypeInitializer);
            rerun.GetILGenerator().Emit(OpCodes.Ret);
            rerun.Invoke(null, null);
        }
        Host.NewScene();
        // Saves go under "<dataDir>/files", resolved against the current directory when Load runs.
        Application.persistentDataPath = Path.Combine(Path.GetFullPath(dataDir), "files");
        Application.systemLanguage = language;
        if (offline)
        {
            Application.internetReachability = NetworkReachability.NotReachable;
        }
        // With the default of -1 the random state is not seeded. Any seed of 0 or more makes runs
        // repeat.
        if (seed >= 0)
        {
            UnityEngine.Random.InitState(seed);
        }
        var scene = new MainScene();
        scene.Build();
        return scene;
    }

    static GameObject Make(string name, Transform parent, params Type[] components)
    {
        // Every object gets a RectTransform first, so UI and world objects share one transform
        // type. A null parent places the object at the root.
        var go = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Order matters: hand-set fields come before Fill, because Fill skips any field that is
    /// already non-null. Reparenting and hiding come last.
    /// </summary>
    void Build()
    {
        var camera = Make("Main Camera", null, typeof(Camera));
        camera.tag = "MainCamera";
        // Euler(0,-90,0) turns the forward axis to -x. The camera at x=1000 therefore looks back
        // toward the origin and sees positions laid out by y and z.
        camera.transform.position = new Vector3(1000f, 0f, 0f);
        camera.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
        // Held so that Fill wires every Camera field to this camera.
        held[typeof(Camera)] = camera.GetComponent<Camera>();
        foreach (Type t in GameComponents)
        {
            // Each game component gets its own root object, named after its type.
            held[t] = Make(t.Name, null, t).GetComponent(t);
        }
        prefabs = Make("Prefabs", null);
        // The container is inactive, so the templates under it stay inactive and run no Update.
        prefabs.SetActive(false);

        var fishObject = Get<FishObject>();
        // Both controllers must be set before the Butterfly calls below, because Butterfly reads
        // them.
        fishObject.Butterfly_Fly_Ani = new RuntimeAnimatorController { name = "Butterfly_Fly_Ani" };
        fishObject.Butterfly_Fly_Ani2 = new RuntimeAnimatorController { name = "Butterfly_Fly_Ani2" };
        // Gives 76 values, for levels 0 to 75, truncated: level 0 → 2, level 1 → (int)2.5 = 2,
        // level 10 → (int)18.6 = 18, and level 75 is about 3.7e7, which still fits an int.
        fishObject.FishEachCoinValue_List = Enumerable.Range(0, 76).Select(level => (int)(2 * Math.Pow(1.25, level))).ToList();
        // One template per level. Each is alive, so it has a FishMove and a BoxCollider.
        fishObject.LevelFishPrefab_List = Enumerable.Range(0, 76).Select(level => Butterfly(level, prefabs.transform, true)).ToList();
        fishObject.FishEgg_Prefab = Prefab("Egg", typeof(Fish_Egg));
        fishObject.bubble_Prefab = Prefab("Bubble");
        fishObject.catchedRound_Prefab = Prefab("CatchedRound");
        fishObject.appearParticle_Prefab = Prefab("AppearParticle", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        fishObject.FishCoinBubblePrefab = Prefab("FishCoinBubble", typeof(FishCoinBubble));
        fishObject.FishCoinTextUIList = Enumerable.Range(0, 3).Select(i => Make("FishObject.FishCoinTextUIList[" + i + "]", fishObject.transform, typeof(Text)).GetComponent<Text>()).ToList();
        Get<UI_Control>().RewardItemValue_Prefeb = Prefab("RewardItemValue", typeof(RewardItemValue));
        Get<UI_Control>().BackImgColorList = new List<Color32> { new Color32(255, 240, 200, 255), new Color32(200, 240, 255, 255) };
        Get<UI_Control>().LuckItmeImgList = Sprites("LuckItem", 3);
        Get<MainCamera>().BackgroundImageList = Sprites("Background", 5);
        Get<FishShop_Menu>().FishShopItem_Frefab = Prefab("FishShopItem", typeof(FishShopItem));

        var myFish = Get<MyFish_Menu>();
        myFish.MyFish_3Item_Panel_Frefab = Prefab("MyFish_3Item_Panel", typeof(MyFish_3Item));
        // Panel puts one butterfly on each of Btn_0 and Btn_1, so it takes at most two levels.
        myFish.MyFish_Item_71_72_Panel_Frefab = Panel("MyFish_Item_71_72_Panel", 71, 72);
        myFish.MyFish_Item_73_Panel_Frefab = Panel("MyFish_Item_73_Panel", 73);
        myFish.MyFish_Item_74_Panel_Frefab = Panel("MyFish_Item_74_Panel", 74);
        myFish.MyFish_Item_75_Panel_Frefab = Panel("MyFish_Item_75_Panel", 75);
        myFish.Blank_Panel_Frefab = Prefab("Blank_Panel");

        var lucky = Get<LuckyItem>();
        lucky.gameObject.tag = "Lucky";
        lucky.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.6f);
        Make("LuckyItem.LuckyItemImg", lucky.transform, typeof(SpriteRenderer));
        // Child 0 is the SpriteRenderer object made on the line above, since Fill has not yet
        // added any child. Setting the field here stops Fill from making another.
        lucky.LuckyItemImg = lucky.transform.GetChild(0).gameObject;
        // Fill only sets fields, so any component the game fetches without a field has to be added
        // by hand.
        Get<DisplayTextPanel>().gameObject.AddComponent<Animation>();

        foreach (Component c in held.Values.ToList())
        {
            // inScene true wires game-component fields to the held instances.
            Fill(c, true);
        }
        // Runs after Fill, which is what created both AD_NO_Item and the empty list.
        Get<Purchase_Menu>().PurchaseItemList.Add(Get<Purchase_Menu>().AD_NO_Item);
        // Music_Audio is the AudioSource that Fill created. Only its clip is assigned here.
        Get<Sound_Control>().Music_Audio.clip = new AudioClip { name = "Music" };
        var notices = Get<DisplayTextPanel>();
        // Fill made each Text a child of its owner. Moving each one under its button or panel
        // makes it hide together with that parent.
        Under(notices.FirstClickTextBtn, notices.FirstClickText);
        Under(notices.AquariumFishFullTextBtn, notices.AquariumFishFullText);
        Under(notices.CreateBaseFishTextBtn, notices.CreateBaseFishText);
        Under(notices.ViewSizeTextBtn, notices.ViewSizeText);
        Under(notices.FinalLevelTextBtn, notices.FinalLevelText);
        var reward = Get<Reward_Menu>();
        Under(reward.CoinRewardPanel.transform, reward.CoinAskText, reward.CoinRewardYesText, reward.CoinRewardCloseText);
        Under(reward.ReviewRewardPanel.transform, reward.ReviewAskText, reward.ReviewRewardYesText);
        Under(Get<Option_Menu>().CloudInfoImg.transform, Get<Option_Menu>().CloudInfoText);

        var ui = Get<UI_Control>();
        // These start closed.
        foreach (GameObject closed in new[] { ui.FullSizeScreen, ui.CaremaSetPanel, ui.MainMenuBtns.gameObject, fishObject.FishCoinDouble_Img,
            fishObject.FishCoin_Double_CoolTime_Progress.gameObject, fishObject.FishCoin_Reward_CoolTime_Progress.gameObject, Get<Option_Menu>().CloudInfoImg })
        {
            closed.SetActive(false);
        }
        // Every menu starts hidden, and Show reports only the ones the game has opened.
        foreach (Type t in GameComponents.Skip(7))
        {
            held[t].gameObject.SetActive(false);
        }
    }

    static void Under(Component parent, params Component[] children)
    {
        foreach (Component child in children)
        {
            child.transform.parent = parent.transform;
        }
    }

    /// <summary>
    /// With alive false the copy has no FishMove or collider, so it is shown only, as in the fish
    /// panels.
    /// </summary>
    GameObject Butterfly(int level, Transform parent, bool alive)
    {
        var butterfly = alive ? Make("Butterfly_" + level, parent, typeof(FishMove), typeof(BoxCollider)) : Make("Butterfly_" + level, parent);
        if (alive)
        {
            butterfly.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.25f, 0.35f);
        }
        var model = Make("Model", butterfly.transform, typeof(Animator));
        // Even levels use Butterfly_Fly_Ani and odd levels use Butterfly_Fly_Ani2.
        model.GetComponent<Animator>().runtimeAnimatorController = level % 2 == 0 ? Get<FishObject>().Butterfly_Fly_Ani : Get<FishObject>().Butterfly_Fly_Ani2;
        Make("Armature", model.transform);
        Make("Body", model.transform, typeof(SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer>().sharedMaterial = new Material("Body_" + level);
        var wings = new Material("Wings_" + level);
        // Red rises and blue falls with level: level 0 → (0, 0.5, 1), level 30 → (0.4, 0.5, 0.6),
        // level 75 → (1, 0.5, 0).
        wings.SetColor("_DiffuseColor", new Color(level / 75f, 0.5f, 1f - level / 75f));
        Make("Wings", model.transform, typeof(SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer>().sharedMaterial = wings;
        return butterfly;
    }

    GameObject Prefab(string name, params Type[] components)
    {
        // Made under the inactive prefabs container.
        var prefab = Make(name, prefabs.transform, components);
        foreach (Type t in components)
        {
            // inScene false leaves game-component fields null in templates.
            Fill(prefab.GetComponent(t), false);
        }
        return prefab;
    }

    GameObject Panel(string name, params int[] levels)
    {
        var prefab = Prefab(name, typeof(MyFish_3Item));
        var item = prefab.GetComponent<MyFish_3Item>();
        Button[] buttons = { item.Btn_0, item.Btn_1 };
        for (int i = 0; i < levels.Length; i++)
        {
            // levels[i] goes onto buttons[i], so a third level would index past the array.
            Butterfly(levels[i], buttons[i].transform, false);
        }
        return prefab;
    }

    static List<Sprite> Sprites(string name, int count)
    {
        // Names run from name_0 to name_(count-1), for example "Background_0" to "Background_4".
        return Enumerable.Range(0, count).Select(i => new Sprite { name = name + "_" + i }).ToList();
    }

    // Fills every null public field but those the game sets at run time: a game component the scene holds once gets that one (not in a prefab, as in Unity);
    // an asset gets a blank one; any other component or object gets a new child object holding it, filled the same way.
    void Fill(Component owner, bool inScene)
    {
        foreach (FieldInfo f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type t = f.FieldType;
            // Values set by hand in Build or by a field initializer survive, because they are
            // already non-null.
            if (f.GetValue(owner) != null || RuntimeOnly.Contains(f.Name))
            {
                continue;
            }
            // Used as the object name, for example "Reward_Menu.CoinAskText", so UI objects show
            // up under that name in Show.
            string name = owner.GetType().Name + "." + f.Name;
            if (held.ContainsKey(t))
            {
                // In a template the field stays null, because a prefab cannot point at a scene
                // object.
                f.SetValue(owner, inScene ? held[t] : null);
            }
            else if (t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(RuntimeAnimatorController))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(t);
                asset.name = f.Name;
                f.SetValue(owner, asset);
            }
            else if (t == typeof(Material))
            {
                f.SetValue(owner, new Material(f.Name));
            }
            else if (t == typeof(GameObject))
            {
                f.SetValue(owner, Make(name, owner.transform));
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                // The child gets filled recursively with the same inScene flag, so its own UI
                // fields get objects too.
                Component child = Make(name, owner.transform, t).GetComponent(t);
                f.SetValue(owner, child);
                Fill(child, inScene);
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                // A new empty list. Fields of other types, such as numbers, strings or colors, are
                // left as they are.
                f.SetValue(owner, Activator.CreateInstance(t));
            }
        }
    }

    /// <summary>
    /// Plays 30 frames per second of game time, rounded, with at least one frame: 0 → 1 frame, 0.5
    /// → 15 frames, 2 → 60 frames. It stops early once a quit is requested.
    /// </summary>
    public void Play(float seconds)
    {
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds * 30)) && !Host.QuitRequested; i++)
        {
            Host.Frame(1f / 30f);
        }
    }

    public void Run(string line)
    {
        // Repeated spaces collapse. A missing argument throws IndexOutOfRangeException, and
        // Program's loop catches it and prints it.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        switch (words[0])
        {
            case "wait":
                Play(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "tap":
                Host.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                // One frame runs so the game can handle the input.
                Play(0f);
                break;
            case "back":
                Host.Key(KeyCode.Escape);
                Play(0f);
                break;
            case "call":
                Call(words[1], words.Skip(2).ToArray());
                break;
            case "click":
                // The cast throws if the path does not end at a Button.
                var button = (Button)Resolve(words[1]);
                // A button that is hidden in the hierarchy cannot be tapped, so it is refused in
                // the same way.
                if (button.gameObject.activeInHierarchy)
                {
                    button.onClick.Invoke();
                }
                else
                {
                    Console.WriteLine("refused: " + words[1] + " is not active");
                }
                break;
            case "set":
                ((Text)Resolve(words[1])).text = string.Join(" ", words.Skip(2));
                break;
            case "show":
                Show();
                break;
            case "fish":
                Fish();
                break;
            case "pause":
                Host.SendAll("OnApplicationPause", true);
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    void Call(string target, string[] args)
    {
        string[] parts = target.Split('.');
        // The target has the form "Type.Method". First throws InvalidOperationException when
        // nothing matches.
        Component c = held.Values.First(h => h.GetType().Name == parts[0]);
        // Takes the first public method with that name and argument count. Overloads with the same
        // count are never reached.
        MethodInfo m = c.GetType().GetMethods().First(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
        // Each word is converted with Convert.ChangeType in the invariant culture, so only
        // IConvertible parameters such as int, float, bool or string can be passed.
        object[] values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        object result = m.Invoke(c, values);
        if (m.ReturnType != typeof(void))
        {
            Console.WriteLine("-> " + result);
        }
    }

    // A path through fields and list indexes from a scene component, e.g. MyFish_Menu.MyFish_Button_List[3].
    public object Resolve(string path)
    {
        string[] parts = path.Split('.');
        object value = held.Values.First(h => h.GetType().Name == parts[0]);
        foreach (string part in parts.Skip(1))
        {
            string name = part.Split('[')[0];
            Type t = value.GetType();
            // Looks up a public field first and falls back to a public property.
            value = (object)t.GetField(name)?.GetValue(value) ?? t.GetProperty(name).GetValue(value);
            if (part.Contains('['))
            {
                // A part takes one index, applied through IList, so it works for arrays and lists.
                value = ((IList)value)[int.Parse(part.Split('[', ']')[1])];
            }
        }
        return value;
    }

    void Show()
    {
        // Prints the non-empty Text or TextMesh of each object that is active in the hierarchy.
        foreach (GameObject go in Host.Objects.Where(o => o.activeInHierarchy))
        {
            string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TextMesh>()?.text;
            if (!string.IsNullOrEmpty(text))
            {
                Console.WriteLine(go.name + ": " + text);
            }
        }
        // Lists the menus whose own root is active.
        Console.WriteLine("open: " + string.Join(" ", GameComponents.Skip(7).Where(t => held[t].gameObject.activeSelf).Select(t => t.Name)));
    }

    void Fish()
    {
        var fishObject = Get<FishObject>();
        // LevelFish_List and LevelFishMove_List are read by the same index, so entry i of each
        // must be the same fish.
        for (int i = 0; i < fishObject.LevelFish_List.Count; i++)
        {
            if (fishObject.LevelFish_List[i].activeSelf)
            {
                FishMove move = fishObject.LevelFishMove_List[i];
                // The position is printed in screen pixels, so it can be passed straight to the
                // tap command.
                Vector3 screen = Camera.main.WorldToScreenPoint(move.transform.position);
                Console.WriteLine("fish " + move.fishLevel + " " + Math.Round(screen.x) + " " + Math.Round(screen.y)
                    + (fishObject.catchFish_01_Object == move.gameObject ? " selected" : "") + (move.matchFish != null ? " matched" : ""));
            }
        }
    }
}
