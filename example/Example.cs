// The start: does the Unity engine's part for the scripts in src/ and no more. It builds a scene,
// sets the Inspector fields given as NAME=value, calls each script's Start, then takes one press a
// line from standard input and prints what the scene shows after each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Settings as NAME=value. Load applies them to every script of each scene it builds, including
    /// scenes that a press loads later.
    /// </summary>
    public static string[] Fields = new string[0];
    public static string Current;
    /// <summary>
    /// The scene names Load can build. A script asking for any other name only gets a printed line,
    /// and the scene stays.
    /// </summary>
    static readonly string[] Built = { "SignUp", "SEARCH_VID", "Ytube_SE", "SimpleExample", "SRTExample" };

    public static void Main(string[] args)
    {
        // args[0] names the first scene, SignUp by default; the remaining arguments are the field
        // settings.
        Fields = args.Skip(1).ToArray();
        Load(args.Length > 0 ? args[0] : "SignUp");
        // Starting with an empty line prints the scene once before any input is read. The loop
        // stops at end of input, or, once a script has called Application.Quit, before handling
        // the next line read. An empty line just reprints the scene.
        for (string line = ""; line != null && !Application.quitRequested; line = Console.ReadLine())
        {
            if (line != "") Press(line);
            Console.WriteLine(Show());
        }
    }

    public static void Load(string scene)
    {
        // Clearing first lets Find, Scripts and Show see only the new scene. Static state, such as
        // the YouTube result arrays, survives the switch.
        GameObject.Scene.Clear();
        Current = scene;
        switch (scene)
        {
            case "SignUp":
                Make("inputemail", null, typeof(Text));
                Make("Placeholder", null, typeof(Text));
                Make("Scripts", null, typeof(sendmail), typeof(navigatormine), typeof(nav));
                break;
            case "SEARCH_VID":
                Make("SearchBox", null, typeof(InputField));
                foreach (string canvas in new[] { "Brand", "Brand2", "Videos", "Menu", "Details", "Filters", "Languages" })
                    Make(canvas, null, typeof(Canvas)).GetComponent<Canvas>().enabled = canvas == "Brand" || canvas == "Menu";
                // Eight result slots: RawImages named 0 to 7 under Videos, each with a Text child
                // Title n. Make finds parents by name, so Videos and slot n must exist before
                // their children.
                for (int n = 0; n < 8; n++)
                {
                    Make(n.ToString(), "Videos", typeof(RawImage));
                    Make("Title " + n, n.ToString(), typeof(Text));
                }
                Make("ThumbNail", "Details", typeof(RawImage));
                foreach (string text in new[] { "Title", "Description", "DurationTime" }) Make(text, "Details", typeof(Text));
                foreach (string order in new[] { "relevance", "viewCount", "rating", "date", "title" }) Make(order, "Filters");
                foreach (string language in new[] { "en", "de", "fr" }) Make(language, "Languages");
                Make("Scripts", null, typeof(AdvancedExample));
                break;
            case "Ytube_SE":
                Make("mylink", null, typeof(Text));
                Make("Scripts", null, typeof(testingpass), typeof(AdvancedExample));
                break;
            case "SimpleExample": Make("Scripts", null, typeof(SimpleExample)); break;
            case "SRTExample": Make("Scripts", null, typeof(SRTExample)); break;
        }
        // Every setting is tried on every script. The split limit of 2 keeps any later '=' in the
        // value, and a name that is not a public field of that script is skipped. The text is
        // converted to the field's type, so ApiKey=k sets a string field to k.
        foreach (MonoBehaviour script in Scripts())
            foreach (string[] pair in Fields.Select(f => f.Split('=', 2)))
            {
                FieldInfo field = script.GetType().GetField(pair[0]);
                if (field != null)
                    field.SetValue(script, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, pair[1]) : Convert.ChangeType(pair[1], field.FieldType));
            }
        foreach (MonoBehaviour script in Scripts()) Call(script, "Start", "");
        Console.WriteLine("Scene " + scene + " loaded");
    }

    // "Name = text" types into that InputField; "Method [argument]" calls the method on every
    // script of the scene that has it, as the engine's messages do.
    public static void Press(string line)
    {
        // SearchBox = ocean gives typed 9, so the InputField named SearchBox gets the text ocean.
        int typed = line.IndexOf(" = ");
        // Cleared so that Show and the scene check below report only this press; quitRequested is
        // never cleared.
        Application.loadedLevelName = Application.openedURL = null;
        if (typed > 0)
            GameObject.Find(line.Substring(0, typed)).GetComponent<InputField>().text = line.Substring(typed + 3);
        else
        {
            string[] words = line.Trim().Split(' ', 2);
            // Count enumerates all scripts, so every script with the method is called, not only
            // the first. ChooseVideo 3 calls ChooseVideo with the argument 3.
            if (Scripts().Count(s => Call(s, words[0], words.Length > 1 ? words[1] : "")) == 0)
                Console.WriteLine("No script has " + words[0]);
        }
        // The scene changes only after the press's methods return; if LoadLevel ran several times,
        // the last name wins.
        string asked = Application.loadedLevelName;
        if (Built.Contains(asked)) Load(asked);
        else if (asked != null) Console.WriteLine("Scene " + asked + " loaded (it holds no script of src/)");
    }

    public static string Show()
    {
        var shown = new List<string> { "-- " + Current };
        foreach (GameObject go in GameObject.Scene)
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Text text && text.text != null) shown.Add(go.name + ": " + text.text);
                if (c is InputField input) shown.Add(go.name + " = " + input.text);
                if (c is Canvas canvas && canvas.enabled) shown.Add(go.name + ": shown");
                if (c is RawImage image && image.texture != null) shown.Add(go.name + ": texture " + image.texture.name);
                if (c is MonoBehaviour)
                    foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                        shown.Add(c.GetType().Name + "." + f.Name + " = " + Describe(f.GetValue(c)));
            }
        if (Application.openedURL != null) shown.Add("OpenURL: " + Application.openedURL);
        if (Application.quitRequested) shown.Add("Quit");
        return string.Join("\n", shown);
    }

    static string Describe(object value)
    {
        // Arrays are described element by element and Unity objects by name, which for a loaded
        // texture is its address. Null comes out as an empty string.
        if (value is Array array) return "[" + string.Join(", ", array.Cast<object>().Select(Describe)) + "]";
        return value is UnityEngine.Object o ? o.name : Convert.ToString(value);
    }

    static GameObject Make(string name, string parent, params Type[] components)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(GameObject.Find(parent).transform);
        foreach (Type type in components) go.AddComponent(type);
        return go;
    }

    static List<MonoBehaviour> Scripts()
    {
        return GameObject.Scene.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();
    }

    // The argument goes as text, or as the scene object of that name: itself, its Transform or its
    // component that the method takes; a Sprite is made with that name. Exceptions are logged.
    static bool Call(MonoBehaviour script, string name, string argument)
    {
        MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method == null) return false;
        // Only the first parameter is filled; a method without parameters gets a null type and is
        // invoked with no arguments.
        Type type = method.GetParameters().Select(p => p.ParameterType).FirstOrDefault();
        // For ChooseVideo 3, a GameObject parameter gets the object named 3, and a RawImage
        // parameter gets that object's RawImage. When no object has the name, null is passed.
        GameObject named = GameObject.Find(argument);
        object value = type == typeof(string) ? argument : type == typeof(Sprite) ? new Sprite { name = argument }
            : type == typeof(GameObject) ? named : named?.GetComponent(type);
        // An exception thrown by the script is logged, not rethrown, and the method still counts
        // as found, so the other scripts still run.
        try { method.Invoke(script, type == null ? null : new[] { value }); }
        catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
        return true;
    }
}
