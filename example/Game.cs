// The host's part for the game's scripts: it builds the build scenes in code, with each script's
// Inspector fields filled as the scene files would fill them (blank placeholder art), runs the
// frames, and turns typed lines into the player's clicks and taps.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using VoxelBusters.NativePlugins;

public static class Game
{
    /// <summary>
    /// Each host frame lasts this long in game time, before Time.timeScale applies, and wait counts
    /// its seconds off in these steps.
    /// </summary>
    const float FrameTime = 1f / 60;

    /// <summary>The part names in the order of Bus, one for each objective value.</summary>
    public static readonly string[] PartNames =
    {
        "Tires_Front_Left", "Tires_Front_Right", "Tires_Back_Left", "Tires_Back_Right", "Battery", "Air_Filter",
        "WindSheild", "FrontLight_Left", "FrontLight_Right", "BackLight_Left", "BackLight_Right", "Door",
        "Seats_Left", "Seats_Right", "Silencer", "Mirror", "Steering"
    };

    /// <summary>
    /// Reads one command per line until the input ends or a script calls Application.Quit, which
    /// sets Engine.HasQuit.
    /// </summary>
    public static void Main()
    {
        // This must come first, since it registers the scenes and loads the splash that every
        // command in Do expects.
        Start();
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null) Do(line);
    }

    /// <summary>Starts the game: the build scenes registered and the splash loaded.</summary>
    public static void Start()
    {
        Engine.Reset();
        Application.platform = RuntimePlatform.Android;
        Engine.Scenes[0] = Splash;
        Engine.Scenes[1] = Menu;
        Engine.Scenes[2] = Garage;
        Engine.Scenes[3] = TouchExamples;
        Engine.Load(0);
    }

    /// <summary>Does what one typed line says, followed by a frame.</summary>
    public static void Do(string line)
    {
        // Runs of spaces count as one, so a blank line just runs a single frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) { Engine.Frame(FrameTime); return; }
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "wait":
                // Frames run while time remains above zero: wait 0.5 runs about thirty frames
                // (float rounding can add one), and wait 0 runs none. The early return means no
                // extra frame follows.
                for (float t = Number(arg); t > 0; t -= FrameTime) Engine.Frame(FrameTime);
                return;
            case "drag":
                // A drag such as drag 5 -2 needs three words. It sets both axes for exactly one
                // frame and then zeroes them, so scripts see the motion only in that frame's
                // Update.
                CrossPlatformInputManager.SetAxis("Mouse X", Number(arg));
                CrossPlatformInputManager.SetAxis("Mouse Y", Number(words[2]));
                Engine.Frame(FrameTime);
                CrossPlatformInputManager.SetAxis("Mouse X", 0);
                CrossPlatformInputManager.SetAxis("Mouse Y", 0);
                return;
            case "back":
                // Escape is held for one frame only, so GetKey(KeyCode.Escape) is true in just
                // that frame.
                Input.KeysHeld.Add(KeyCode.Escape);
                Engine.Frame(FrameTime);
                Input.KeysHeld.Remove(KeyCode.Escape);
                return;
            case "tap":
                // An object that Find does not see, an inactive one included, gets no tap, only
                // the printed note. Whether the tap picks anything is for EasyTouch.Tap to decide.
                if (Target(arg) is GameObject tapped) EasyTouch.Tap(tapped);
                break;
            case "load":
                // LoadLevel only records the index; the frame at the end of Do does the load, so
                // the new scene appears within this same command.
                Application.LoadLevel(int.Parse(arg));
                break;
            default:
                // Any other command reads as object.method with an optional value, split at the
                // last dot, so Customer3.SelectMeDone calls SelectMeDone on Customer3. A leading
                // dot or no dot sends nothing but still runs the frame.
                int dot = words[0].LastIndexOf('.');
                if (dot > 0 && Target(words[0].Substring(0, dot)) is GameObject target)
                    target.SendMessage(words[0].Substring(dot + 1), Value(arg));
                break;
        }
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Invariant culture makes 0.5 parse the same on machines whose locale writes a decimal comma.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Int is tried before bool, and text comes last: 1 gives the int 1, true gives a bool, and
    /// anything else stays a string. Null makes SendMessage look for a method without parameters.
    /// </summary>
    static object Value(string s)
    {
        if (s is null) return null;
        if (int.TryParse(s, out int i)) return i;
        if (bool.TryParse(s, out bool b)) return b;
        return s;
    }

    /// <summary>
    /// A missing or inactive object prints a note and gives null, so a mistyped command costs only
    /// a frame.
    /// </summary>
    static GameObject Target(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g is null) Engine.Show("no active object " + name);
        return g;
    }

    /// <summary>
    /// The parent is set before SetActive so that activeInHierarchy already counts it. While a
    /// scene is being built, neither step prints or calls OnEnable.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        g.transform.SetParent(parent);
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component =>
        Obj(name, parent, active).AddComponent<T>();

    /// <summary>Every empty Texture, Sprite and Material field gets a blank placeholder named after it.</summary>
    static void Placeholders(object script)
    {
        // Only public fields whose declared type is exactly Texture, Sprite or Material and whose
        // value is null are filled. A value already set is kept, and a field of a derived type is
        // skipped.
        foreach (FieldInfo f in script.GetType().GetFields())
            if (f.GetValue(script) is null && (f.FieldType == typeof(Texture) || f.FieldType == typeof(Sprite) || f.FieldType == typeof(Material)))
            {
                // The placeholder carries its field's name, so printed texture and material lines
                // say which field it fills.
                UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
                art.name = f.Name;
                f.SetValue(script, art);
            }
    }

    static void Splash()
    {
        Add<TaptoPlayScript>("TaptoPlay");
    }

    static void Menu()
    {
        ConsoliAds.Instance.rateUsURL = "market://details?id=com.example.garage";
        ConsoliAds.Instance.moreFunURL = "market://search?q=pub:Example";
        // These are the same two product identifiers that PurchaseController.PurchaseId receives
        // below.
        NPSettings.Billing.Products = new[]
        {
            new BillingProduct { ProductIdentifier = "remove_ads" },
            new BillingProduct { ProductIdentifier = "unlock_all" }
        };

        GameObject rateUs = Obj("RateUs", null, false);
        RatingDialog rating = Add<RatingDialog>("RatingDialog");
        rating.RateUsDilog = rateUs;
        rating.MailAddress = "feedback@example.com";
        rating.MailSubject = "Garage game feedback";

        // The dialog starts inactive, so its active AdImage child stays inactive in the hierarchy
        // until the dialog is shown.
        ExitDialog exit = Add<ExitDialog>("ExitDialog", null, false);
        exit._adsImage = Add<Image>("AdImage", exit.transform);
        exit.adsArray = new[]
        {
            new Ads { _image = new Sprite { name = "AdTrucks" }, _url = "market://details?id=com.example.trucks", BundleId = "com.example.trucks" },
            new Ads { _image = new Sprite { name = "AdTaxi" }, _url = "market://details?id=com.example.taxi", BundleId = "com.example.taxi" }
        };

        MainMenu menu = Add<MainMenu>("MainMenu");
        menu.RateUs = rateUs;
        menu.ExitDialog = exit.gameObject;
        menu.TitleObj = Obj("Title");
        menu.MenuButtons = Obj("MenuButtons", null, false);
        menu.MenuAnim = new[] { menu.TitleObj.AddComponent<Animator>(), menu.MenuButtons.AddComponent<Animator>() };
        menu.ScrollBar = Obj("ScrollBar", null, false);
        menu.ScrollAnim = menu.ScrollBar.AddComponent<Animator>();
        menu.BackBtn = Obj("BackBtn", null, false);

        LevelSelect select = Add<LevelSelect>("LevelSelect");
        menu.select_Script = select;
        select.MenuObj = menu;
        select.Back_Btn = menu.BackBtn;
        select.Load_Screen = Obj("LoadScreen", null, false);
        select.FillBar = Add<Slider>("FillBar", select.Load_Screen.transform);
        select.ConnfirmObj = Obj("ConfirmPanel", null, false);
        select.Customer = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            // Customers hang under the inactive ScrollBar, so Find sees them only once it is
            // shown.
            Customer customer = Add<Customer>("Customer" + i, menu.ScrollBar.transform);
            // A customer gets 2, 3 or 4 objectives as i % 3 is 0, 1 or 2, each one (i*3 + k*7) %
            // 17. Customer 1 gets 3, 10 and 0: Tires_Back_Right, Door and Tires_Front_Left. With a
            // step of 7 and at most four values, no part repeats within one customer.
            customer.InstVal = Enumerable.Range(0, 2 + i % 3).Select(k => (i * 3 + k * 7) % PartNames.Length).ToArray();
            Add<Image>("Picture" + i, customer.transform);
            // Customer, LevelButtons and Customer_pic share the index i, so all three must be
            // filled in step.
            select.Customer[i] = customer.gameObject;
            select.LevelButtons.Add(customer.gameObject.AddComponent<Button>());
            select.Customer_pic.Add(new Sprite { name = "Face" + i });
        }

        PurchaseController purchase = Add<PurchaseController>("PurchaseController");
        purchase.PurchaseId = new[] { "remove_ads", "unlock_all" };
    }

    static void Garage()
    {
        Bus bus = Add<Bus>("Bus");
        bus.gameObject.tag = "Bus";
        bus.Tires_Front_Left = 35;
        bus.Battery = 20;
        bus.Door = 60;
        bus.Mirror = 70;
        bus.Steering = 45;
        bus.WindSheild = 50;
        bus.Seats_Right = 80;
        bus.BackLight_Right = 100;
        bus.gameObject.AddComponent<Rotate>();

        GameObject controllerObject = Obj("GameController");
        controllerObject.tag = "GameController";
        // All four scripts share this object, which Controller.Start relies on when it fetches its
        // siblings with GetComponent.
        Controller controller = controllerObject.AddComponent<Controller>();
        controller.PartNames = PartNames;
        controllerObject.AddComponent<CheckDamage>();
        ChangeTexture textures = controllerObject.AddComponent<ChangeTexture>();
        CheckPartClick partClick = controllerObject.AddComponent<CheckPartClick>();
        // This must run before the steering renderer below takes textures.SteeringMaterial, or an
        // empty material field would reach it as null.
        Placeholders(textures);
        controller.DamageTxt = Add<Text>("DamageTxt");
        controller.partChangeBtn = Obj("ChangeBtn", null, false);
        partClick.WrongPartText = Obj("WrongPartText", null, false);
        // There is one icon per part, in PartNames order, so an objective value indexes the icons
        // and the names alike.
        partClick.ImgSprite = PartNames.Select(n => new Sprite { name = n + "Icon" }).ToArray();
        partClick.intructionText = new[] { "First job", "Second job", "Third job", "Fourth job" };
        partClick.Instruction = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject task = Obj("Task" + i, null, false);
            task.AddComponent<Image>();
            Obj("Tick" + i, task.transform, false);
            Add<Text>("TaskText" + i, task.transform);
            partClick.Instruction[i] = task;
        }

        controller.BackLightLeftAnimator = Part<BackLightLeft>("BackLightLeft");
        controller.BackLightRightAnimator = Part<BackLightRight>("BackLightRight");
        controller.BatteryAnimator = Part<BatteryAnim>("Battery");
        controller.SeatLeftAnimator = Part<SeatLeftAnim>("SeatLeft");
        controller.SeatRightAnimator = Part<SeatRightAnim>("SeatRight");
        controller.MirrorAnimator = Part<DoorMirrorAnim>("Mirror");
        controller.SteeringAnimator = Part<SteeringAnim>("Steering");
        textures.Steering_M = controller.SteeringAnimator.gameObject.AddComponent<MeshRenderer>();
        textures.Steering_M.material = textures.SteeringMaterial;
    }

    static Animator Part<T>(string name) where T : Component
    {
        // The Animator takes the part object's name, so its printed flag lines name the part.
        GameObject part = Obj(name);
        part.AddComponent<T>();
        return part.AddComponent<Animator>();
    }

    static void TouchExamples()
    {
        Add<EasyTouch>("EasyTouch");
        Add<CubeSelect>("CubeSelect");
        // Left/Cube sits on layer 0 and Right/Cube on layer 8. With EasyTouch's starting pickable
        // mask of 1, a tap picks only the left cube until the mask changes.
        Cube("Left", 0);
        Cube("Right", 8);
        MultiCameraUI cameras = Add<MultiCameraUI>("MultiCameraUI");
        cameras.cam2 = Add<Camera>("Camera2");
        cameras.cam3 = Add<Camera>("Camera3");
        Add<MultiLayerUI>("MultiLayerUI");
    }

    static void Cube(string parent, int layer)
    {
        GameObject cube = Obj("Cube", Obj(parent).transform);
        cube.layer = layer;
        // The material is named LeftCube or RightCube so its printed colour lines tell the cubes
        // apart.
        cube.AddComponent<MeshRenderer>().material = new Material { name = parent + "Cube", color = new Color(60f / 255f, 143f / 255f, 201f / 255f) };
    }
}
