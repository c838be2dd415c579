// The input a device or a UI would deliver, one command a line (see README): each becomes what the scripts read.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CnControls;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads one command line and acts on it. The first word picks the action and the rest are its
/// arguments. An argument that is missing or can't be parsed prints "Bad command" and does not stop
/// the input loop.
/// </summary>
public static class Commands
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Execute(string line)
    {
        // Empty entries are dropped, so repeated spaces never produce empty words, and a blank
        // line gives no words and does nothing.
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        // The trimmed line starts with w[0], so cutting that many characters leaves the argument
        // text with its inner spaces kept: "axis Mouse X 0.5" gives rest "Mouse X 0.5".
        string rest = line.Trim().Substring(w[0].Length).Trim();
        // Only these three exception types are turned into "Bad command". Examples are a missing
        // argument (w[1] out of range), an unparsable number, or an unknown key name from
        // Enum.Parse. ArgumentOutOfRangeException is included too, because it derives from
        // ArgumentException. Any other exception propagates.
        try
        {
            Run(w, rest);
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine("Bad command: " + line.Trim());
        }
    }

    static void Run(string[] w, string rest)
    {
        switch (w[0])
        {
            case "wait": EngineHost.Run(F(w[1])); break;
            case "click": Click(rest); break;
            // The key name must match a KeyCode member exactly. An unknown name throws
            // ArgumentException and ends as "Bad command".
            case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest)); break;
            case "button": Input.PressButton(rest); break;
            // The axis name may itself contain spaces. Everything before the last space is the
            // name and the last word is the value. So "axis Mouse X 0.5" sets "Mouse X" to 0.5.
            // "axis 0.5" has no space in rest, so Substring(0, -1) throws and ends as "Bad
            // command".
            case "axis": Input.SetAxis(rest.Substring(0, rest.LastIndexOf(' ')), F(w[w.Length - 1])); break;
            case "tilt": Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3])); break;
            // Only finger 0 is simulated, and "release" ends that same touch.
            case "touch": Input.BeginTouch(0, new Vector2(F(w[1]), F(w[2]))); break;
            case "release": Input.EndTouch(0); break;
            case "stick": Stick(w); break;
            case "slide": Slide(F(w[1])); break;
            // With no argument, no names are set. The literal two characters "" stand for one
            // empty name, which could not otherwise be typed because splitting drops empty words.
            case "pad":
                if (rest.Length == 0) Input.SetJoystickNames();
                else Input.SetJoystickNames(rest == "\"\"" ? "" : rest);
                break;
            case "show": Show(); break;
            default: Console.WriteLine("Unknown command: " + string.Join(" ", w)); break;
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same way whatever the machine's locale is.
    /// </summary>
    static float F(string s)
    {
        return float.Parse(s, Inv);
    }

    // A UI button: the public method on the active, enabled component of that class.
    static void Click(string target)
    {
        // The target has the form Class.Method, split at the last dot. This lets a namespaced name
        // like "Ns.Cls.Method" match a type by FullName. A target with no dot never finds a
        // method.
        int dot = target.LastIndexOf('.');
        string cls = dot < 0 ? target : target.Substring(0, dot);
        // Only the assembly containing UI_Manager is searched. The first type whose short or full
        // name matches is used.
        Type type = typeof(UI_Manager).Assembly.GetTypes().FirstOrDefault(t => t.Name == cls || t.FullName == cls);
        // Only a public, parameterless instance method qualifies, so handlers that take arguments
        // report "No such button".
        MethodInfo method = type == null || dot < 0 ? null
            : type.GetMethod(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
        if (method == null)
        {
            Console.WriteLine("No such button: " + target);
            return;
        }
        // The type is known only at run time, so the generic FindObjectsOfType<T> is built by
        // reflection. Its first result is the component that gets clicked.
        var find = typeof(UnityEngine.Object).GetMethod("FindObjectsOfType", Type.EmptyTypes).MakeGenericMethod(type);
        var component = ((UnityEngine.Object[])find.Invoke(null, null)).FirstOrDefault();
        if (component == null)
        {
            Console.WriteLine("No active " + cls);
            return;
        }
        try
        {
            // An exception thrown by the handler is caught and printed, so one failing button does
            // not end the command loop.
            method.Invoke(component, null);
        }
        catch (TargetInvocationException e)
        {
            // Written as the engine writes an exception thrown in a callback.
            Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (in " + target + ")");
        }
    }

    /// <summary>
    /// "stick release" lets go, and "stick x y" drags to a pixel offset. The stick is looked up
    /// before w[1] is read, so a missing stick reports itself even when arguments are missing.
    /// OnDrag divides by MovementRange 50 and clamps, so "stick 25 -100" gives Horizontal 0.5 and
    /// Vertical -1.
    /// </summary>
    static void Stick(string[] w)
    {
        SimpleJoystick stick = UnityEngine.Object.FindObjectOfType<SimpleJoystick>();
        if (stick == null)
            Console.WriteLine("No active SimpleJoystick");
        else if (w[1] == "release")
            stick.OnPointerUp();
        else
            stick.OnDrag(new Vector2(F(w[1]), F(w[2])));
    }

    // The sensitivity slider moved: its value, then the handler it is wired to.
    static void Slide(float value)
    {
        // The handler and slider belong to the Control_Manager instance, so both are checked
        // before use.
        if (Control_Manager.CM == null)
        {
            Console.WriteLine("No Control_Manager");
            return;
        }
        Control_Manager.CM.SliderValue.value = value;
        Control_Manager.CM.SliderValueChange();
    }

    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00", Inv));
        // Prints the name of every Transform FindObjectsOfType returns, one entry per object,
        // duplicates included.
        var names = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name);
        Console.WriteLine("active: " + string.Join(", ", names));
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            Console.WriteLine("text " + text.gameObject.name + ": \"" + text.text + "\"");
        // PlayerPrefs has no key list: its file holds exactly what is saved, one "i|key|value" or "s|key|value" a line.
        var prefs = new StringBuilder();
        // Skip(1) drops the type marker and the rest is rejoined with "=", so "i|EmptyAmmo|1"
        // prints " EmptyAmmo=1". With no file, only "prefs:" is printed.
        if (File.Exists(PlayerPrefs.FilePath))
            foreach (string entry in File.ReadAllLines(PlayerPrefs.FilePath))
                prefs.Append(" " + string.Join("=", entry.Split('|').Skip(1)));
        Console.WriteLine("prefs:" + prefs);
    }
}
