using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's commands: taps on buttons (call), drags on the swipe area (swipe), time (wait) and
/// the screen (show).
/// </summary>
public static class Host
{
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            if (words.Length >= 3 && words[0] == "call")
            {
                Call(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
            }
            else if (words.Length == 2 && words[0] == "swipe")
            {
                Swipe(words[1]);
            }
            else if (words.Length == 2 && words[0] == "wait")
            {
                Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else if (words.Length == 1 && words[0] == "show")
            {
                Console.Write(Show());
            }
            else if (words.Length > 0)
            {
                Console.WriteLine("commands: call PATH METHOD [ARG] | swipe left|right|up|down | wait SECONDS | show");
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("[error] " + e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// The object at a path from a root, inactive ones included.
    /// </summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Split('/', 2);
        GameObject root = GameObject.Find(parts[0]);
        Transform found = root == null ? null : parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
        if (found == null)
        {
            throw new ArgumentException("no object " + path);
        }
        return found.gameObject;
    }

    /// <summary>
    /// A tap on a button: runs the public method of a MonoBehaviour on the object, as a Unity
    /// button calls its target, then one frame. The argument is a whole number or an object's path.
    /// </summary>
    public static void Call(string path, string method, string arg = null)
    {
        GameObject target = Find(path);
        int argCount = arg == null ? 0 : 1;
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == argCount);
            if (m != null)
            {
                object[] args = arg == null ? null : new[] { m.GetParameters()[0].ParameterType == typeof(int) ? (object)int.Parse(arg) : Find(arg) };
                try
                {
                    m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
                finally
                {
                    Engine.Frame(Scene.FrameLength);
                }
                return;
            }
        }
        throw new ArgumentException("no method " + method + " on " + path);
    }

    /// <summary>
    /// A drag on Canvas/Panel for one frame, only while the panel is active.
    /// </summary>
    public static bool Drag(string direction)
    {
        GameObject panel = GameObject.Find("Canvas/Panel");
        if (panel == null)
        {
            return false;
        }
        Input.SetAxis(direction == "left" || direction == "right" ? "Mouse X" : "Mouse Y", direction == "left" || direction == "down" ? -5 : 5);
        ScreenTouch.Instance.HandleMouseInput();
        Engine.Frame(Scene.FrameLength);
        return true;
    }

    /// <summary>
    /// A drag, then frames until the slide ends (5 s at most).
    /// </summary>
    public static void Swipe(string direction)
    {
        if (!Drag(direction))
        {
            return;
        }
        for (int i = 0; i < 300 && ScreenTouch.Instance.iemove != null && LevelManager.Instance.IsPlay; i++)
        {
            Engine.Frame(Scene.FrameLength);
        }
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Scene.FrameLength); i++)
        {
            Engine.Frame(Scene.FrameLength);
        }
    }

    /// <summary>
    /// The screen: the state line (with the water texture's offset), the board seen from above
    /// (row 0 on top) and every active object under Canvas and CanvasGlobal with its Text or sprite.
    /// </summary>
    public static string Show()
    {
        LevelManager level = LevelManager.Instance;
        Text count = level.time[2].GetComponent<Text>();
        Material water = GameObject.Find("Map/Water").GetComponent<Renderer>().material;
        var s = new StringBuilder();
        s.AppendLine("level " + level.currentLevel + " | gems " + PlayerPrefs.GetInt("Gems") + " | car " + PlayerPrefs.GetString("carrs")
            + " | " + (level.IsPlay ? "playing" : "not playing") + " | time " + level.limit + " | count \"" + count.text + "\" " + ColorName(count.color)
            + " | water " + water.GetTextureOffset("_MainTex").x.ToString("0.##", CultureInfo.InvariantCulture));
        foreach (string row in Board())
        {
            s.AppendLine(row);
        }
        foreach (string root in new[] { "Canvas", "CanvasGlobal" })
        {
            List(GameObject.Find(root).transform, root, s);
        }
        return s.ToString();
    }

    /// <summary>
    /// Each cell of the field that land is scaled to (columns × rows / 10, centred on the origin),
    /// from where the objects really are: # wall, g crop, . road (the car's and the walker's), C car.
    /// </summary>
    public static string[] Board()
    {
        LevelManager level = LevelManager.Instance;
        int cols = (int)Math.Round(level.land.transform.localScale.x * 10);
        int rows = (int)Math.Round(level.land.transform.localScale.z * 10);
        var first = new Vector3(-cols / 2f + 0.5f, 0, rows / 2f - 0.5f);
        var board = Enumerable.Range(0, rows).Select(r => new StringBuilder(new string(' ', cols))).ToArray();
        var roads = new List<GameObject>(ScreenTouch.Instance.RoadArr.Concat(ballmove.THIS.RoadArr)) { level.road };
        Mark(board, first, level.CubeArr, '#');
        Mark(board, first, roads, '.');
        Mark(board, first, level.GrowArr, 'g');
        Mark(board, first, new List<GameObject> { level.ball }, 'C');
        return board.Select(b => b.ToString()).ToArray();
    }

    static void Mark(StringBuilder[] board, Vector3 first, List<GameObject> objects, char mark)
    {
        foreach (GameObject g in objects.Where(o => o != null && o.activeInHierarchy))
        {
            int col = (int)Math.Round(g.transform.position.x - first.x);
            int row = (int)Math.Round(first.z - g.transform.position.z);
            if (row >= 0 && row < board.Length && col >= 0 && col < board[row].Length)
            {
                board[row][col] = mark;
            }
        }
    }

    static void List(Transform t, string path, StringBuilder s)
    {
        Text text = t.GetComponent<Text>();
        Image image = t.GetComponent<Image>();
        s.AppendLine(path + (text != null ? " \"" + text.text + "\"" : "") + (image != null && image.sprite != null ? " [" + image.sprite.name + "]" : ""));
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                List(child, path + "/" + child.name, s);
            }
        }
    }

    static string ColorName(Color c)
    {
        return c.Equals(Color.white) ? "white" : c.Equals(Color.red) ? "red" : c.ToString();
    }
}
