/*
 * Runs the game without a window: the two scenes are registered, the Menu is loaded, and each line
 * read from standard input becomes pointer moves and engine frames until the input ends. A scene
 * change is reported by comparing the scene name before and after each command.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host: loads the Menu, then plays on commands typed one a line until the input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        // LoadScene only marks the Menu as pending, so this first frame runs over an empty scene
        // and builds the Menu at its end; the Menu's scripts get Awake and Start on the next
        // frame.
        SceneManager.LoadScene("Menu");
        Engine.Frame();
        Console.WriteLine("scene: Menu");
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    // hover NAME, click NAME, wait SECONDS or show NAME.
    public static void Command(string line)
    {
        // Splitting into at most two parts keeps a name with a space, such as Main Camera, in one
        // piece.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        string scene = SceneManager.sceneName;
        if (words[0] == "hover" || words[0] == "click")
        {
            // Only objects with a BoxCollider2D can be pointed at; if two share the name, the
            // first in the scene is used.
            GameObject target = Engine.scene.Find(obj => obj.name == arg && obj.GetComponent<BoxCollider2D>() != null);
            if (target == null)
            {
                Console.WriteLine("nothing to point at named " + arg);
                return;
            }
            Engine.pointer = target;
            Engine.Frame();
            // A click is the hover frame, one more frame over the object, then a frame with the
            // button released, which sends OnMouseUp; the pointer stays on the object afterwards.
            if (words[0] == "click")
            {
                Engine.Frame();
                Engine.Frame(true);
            }
        }
        else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // At 60 frames a second, wait 0.5 runs Math.Round(30) = 30 frames; a zero or negative
            // time runs none.
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Frame();
        }
        else if (words[0] == "show")
        {
            Show(arg);
        }
        else if (words[0] != "")
        {
            Console.WriteLine("unknown command: " + line.Trim());
        }
        if (SceneManager.sceneName != scene) Console.WriteLine("scene: " + SceneManager.sceneName);
    }

    // One line per component of each object of that name, with its public state.
    static void Show(string name)
    {
        GameObject[] found = Engine.scene.Where(obj => obj.name == name).ToArray();
        if (found.Length == 0) Console.WriteLine("nothing named " + name);
        foreach (GameObject obj in found)
        {
            foreach (Component component in obj.GetComponents<Component>())
            {
                // Only public instance fields are listed, so properties such as tag or transform
                // are not.
                var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(field => field.Name + "=" + Describe(field.GetValue(component)));
                Console.WriteLine(name + "." + component.GetType().Name + ": " + string.Join(", ", fields));
            }
        }
    }

    static string Describe(object value)
    {
        // Engine objects print by name, so a reference shows which object it points to.
        if (value is UnityEngine.Object obj) return obj.name;
        return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
