// The game's scenes as the build settings list them, and small helpers the scene builders share.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Indexes follow the build order: 0 is the menu, 1 to 15 are the missions, 16 is level
    /// selection and 17 is the loading splash.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene(0, "Main_Menu", MainMenu);
        for (int i = 1; i <= 15; i++)
        {
            // Each lambda captures its own copy. Capturing i directly would share the loop
            // variable, and every mission would be built with its final value of 16.
            int n = i;
            EngineHost.RegisterScene(n, "Scene_" + n, () => Mission(n));
        }
        EngineHost.RegisterScene(16, "Level_Selection", LevelSelection);
        EngineHost.RegisterScene(17, "Loading_Splash", LoadingSplash);
    }

    /// <summary>
    /// The object is parented and tagged before it is deactivated, and it stays active unless asked
    /// otherwise.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        if (tag != null)
            go.tag = tag;
        if (!active)
            go.SetActive(false);
        return go;
    }

    /// <summary>
    /// This sets the world position, so a child placed after parenting keeps these world
    /// coordinates whatever its parent's position.
    /// </summary>
    static GameObject At(this GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static T Add<T>(this GameObject go) where T : Component
    {
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Each source gets a new empty clip. The flag disables only the component, not the object.
    /// </summary>
    static AudioSource Sound(this GameObject go, bool enabled = true)
    {
        var source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip();
        source.enabled = enabled;
        return source;
    }

    static Image Img(string name, GameObject parent, bool active = true)
    {
        var image = Obj(name, parent, active).AddComponent<Image>();
        image.sprite = new Sprite();
        return image;
    }

    static Text Txt(string name, GameObject parent, string text = "", bool active = true)
    {
        var t = Obj(name, parent, active).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// A button is an Img object plus a Button whose target graphic is that same Image.
    /// </summary>
    static Button Btn(string name, GameObject parent, bool active = true)
    {
        var image = Img(name, parent, active);
        var button = image.gameObject.AddComponent<Button>();
        button.image = image;
        return button;
    }

    static BoxCollider Box(this GameObject go, float x, float y, float z, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// Every body created here has gravity off, and the mass defaults to 1 unless given.
    /// </summary>
    static Rigidbody Body(this GameObject go, float mass = 1)
    {
        var body = go.AddComponent<Rigidbody>();
        body.mass = mass;
        body.useGravity = false;
        return body;
    }
}
