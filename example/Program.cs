/*
 * Reads commands from standard input and drives the loaded game through reflection, standing in
 * for the player. Main loads the scene once, then hands each non-blank line that does not start
 * with # to Run. Run splits the line into words, dispatches on the first word and collects the
 * replies. Call arguments, Click and TypeText all reach objects through Resolve, which walks a
 * Type.Field path from a scene component, or from a class's static fields, using FieldOf.
 * RightClick and Map read WorldMapHex's TileGrid as a two-dimensional array indexed [y, x]. Every
 * command ends with Engine.EndFrame, including a failing one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console host: it loads the scene, then plays the player's part, one command a line.
/// </summary>
public static class Program
{
    /// <summary>
    /// The usage text is also the reply to an unknown command, a wrong word count or an unparsable
    /// number.
    /// </summary>
    private const string Usage =
        "usage: call Type.Method [args] | click Type.Field | type Type.Field text | rightclick X Y | map | tick [N] | show Type";

    public static void Main()
    {
        Scene.Load();
        string line;
        // ReadLine gives null at the end of input, which ends the loop; Run's replies already end
        // in newlines, so Write adds none.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            Console.Write(Run(line));
        }
    }

    /// <summary>Runs one command and gives what it prints.</summary>
    public static string Run(string line)
    {
        StringBuilder output = new StringBuilder();
        // A line with no words makes words[0] throw IndexOutOfRangeException, which the general
        // catch reports as an error; Main never passes such a line.
        string[] words = Split(line);
        try
        {
            // The when guards check the word count, so a known command with the wrong count falls
            // to default; for example "click A.b c" has three words and prints the usage.
            switch (words[0])
            {
                case "call" when words.Length >= 2:
                    Call(words, output);
                    break;
                case "click" when words.Length == 2:
                    Click(words[1], output);
                    break;
                case "type" when words.Length == 3:
                    TypeText(words[1], words[2], output);
                    break;
                case "rightclick" when words.Length == 3:
                    // A non-numeric coordinate throws FormatException and prints the usage; a
                    // number too large for int throws OverflowException and is reported as an
                    // error.
                    RightClick(int.Parse(words[1]), int.Parse(words[2]), output);
                    break;
                case "map" when words.Length == 1:
                    Map(output);
                    break;
                case "tick" when words.Length <= 2:
                    // With no count, one frame runs; "tick 0" or a negative count runs none.
                    int frames = words.Length == 2 ? int.Parse(words[1]) : 1;
                    for (int i = 0; i < frames; i++)
                        Engine.Frame();
                    break;
                case "show" when words.Length == 2:
                    Show(words[1], output);
                    break;
                default:
                    output.AppendLine(Usage);
                    break;
            }
        }
        catch (FormatException)
        {
            // Call and Resolve also throw FormatException on purpose when a target has no
            // Type.Member shape.
            output.AppendLine(Usage);
        }
        catch (Exception e)
        {
            // Invoke wraps an exception from game code in TargetInvocationException, so the inner
            // exception is reported instead.
            if (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            output.AppendLine("error: " + e.GetType().Name + ": " + e.Message + " " + FirstGameFrame(e));
        }
        Engine.EndFrame();
        return output.ToString();
    }

    private static void Call(string[] words, StringBuilder output)
    {
        // The target must be exactly Type.Method; "A.B.C" splits into three parts and gets the
        // usage.
        string[] target = words[1].Split('.');
        if (target.Length != 2)
            throw new FormatException();
        Type type = Scene.GameType(target[0]);
        if (type == null)
        {
            output.AppendLine("no class " + target[0] + " in the build");
            return;
        }
        object receiver = null;
        // Only Component types get a scene instance as receiver; for any other type the receiver
        // stays null, so only static methods can match.
        if (typeof(Component).IsAssignableFrom(type))
        {
            receiver = Scene.Find(target[0]);
            if (receiver == null)
            {
                output.AppendLine("no " + target[0] + " in the scene");
                return;
            }
        }
        int count = words.Length - 2;
        // Overloads are tried in reflection's order, and the first one with the name, the arity
        // and convertible words is invoked; for example "call Party.Move 3 true" needs (int,
        // bool).
        foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (method.Name != target[1] || parameters.Length != count || (!method.IsStatic && receiver == null))
                continue;
            object[] args = new object[count];
            bool fits = true;
            for (int i = 0; i < count && fits; i++)
                fits = TryConvert(words[i + 2], parameters[i].ParameterType, out args[i]);
            if (!fits)
                continue;
            object result = method.Invoke(method.IsStatic ? null : receiver, args);
            // A void method prints nothing, and a null result prints "=> " alone.
            if (method.ReturnType != typeof(void))
                output.AppendLine("=> " + result);
            return;
        }
        output.AppendLine("no public " + target[1] + " of " + target[0] + " takes " + count + " int, bool, string or object arguments like these");
    }

    /// <summary>
    /// A string parameter takes the word as it is, even "null". Int parses with the invariant
    /// culture, and bool takes true or false in any case. For another reference type, "null"
    /// succeeds with null, and a dotted word is resolved as a path. Any other value type never
    /// fits.
    /// </summary>
    private static bool TryConvert(string word, Type type, out object value)
    {
        value = null;
        if (type == typeof(string))
            value = word;
        else if (type == typeof(int) && int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
            value = i;
        else if (type == typeof(bool) && bool.TryParse(word, out bool b))
            value = b;
        else if (!type.IsValueType && word == "null")
            return true;
        else if (!type.IsValueType && word.Contains("."))
            value = ObjectAt(word, type);
        // A path that resolves to null or to the wrong type fails the same way as a word that
        // doesn't parse.
        return value != null;
    }

    /// <summary>The object at that path (as click's, or from a static field of a game class, e.g.
    /// Lists.PlayerPartyList[0]) when it is of that type, for a call's argument.</summary>
    private static object ObjectAt(string path, Type type)
    {
        try
        {
            object found = Resolve(path);
            return type.IsInstanceOfType(found) ? found : null;
        }
        catch (ArgumentException)
        {
            // Only missing classes or fields become "no match". A bad index or a cast failure
            // inside Resolve still reaches Run.
            return null;
        }
    }

    /// <summary>The listeners of a Button (or Toggle) field. The path is Type.Field, where a field may be
    /// followed by [i] (an element) and /i (a child of its object, whose components' fields come next).</summary>
    private static void Click(string path, StringBuilder output)
    {
        Selectable widget = Resolve(path) as Selectable;
        if (widget == null)
        {
            output.AppendLine(path + " is not a button or toggle");
            return;
        }
        // A widget that is inactive in the hierarchy or not interactable is refused, as it would
        // be for a mouse click.
        if (!widget.gameObject.activeInHierarchy || !widget.interactable)
        {
            output.AppendLine(path + " cannot be clicked now");
            return;
        }
        // A Button's listeners are invoked directly, while a Toggle is flipped through its isOn
        // property.
        if (widget is Button button)
            button.onClick.Invoke();
        else if (widget is Toggle toggle)
            toggle.isOn = !toggle.isOn;
    }

    /// <summary>Types the text into that InputField field, as the player would; the end-edit event
    /// that the scene wires to a method is then a call.</summary>
    private static void TypeText(string path, string text, StringBuilder output)
    {
        InputField field = Resolve(path) as InputField;
        if (field == null)
        {
            output.AppendLine(path + " is not an input field");
            return;
        }
        if (!field.gameObject.activeInHierarchy || !field.interactable)
        {
            output.AppendLine(path + " cannot be typed in now");
            return;
        }
        field.text = text;
    }

    private static object Resolve(string path)
    {
        int dot = path.IndexOf('.');
        if (dot < 0)
            throw new FormatException();
        // A scene component of that name wins over the class. When there is none, the Type itself
        // becomes current, so FieldOf reads its static fields.
        object current = (object)Scene.Find(path.Substring(0, dot)) ?? Scene.GameType(path.Substring(0, dot));
        if (current == null)
            throw new ArgumentException("no " + path.Substring(0, dot) + " in the scene");
        // Each further dotted part is a member of the previous result. For example,
        // "Box.Slots[2]/1" takes the field Slots, then element 2, then child 1 of that element's
        // object.
        foreach (string part in path.Substring(dot + 1).Split('.'))
        {
            string[] pieces = part.Split('/');
            string field = pieces[0];
            int index = -1;
            int bracket = field.IndexOf('[');
            if (bracket >= 0)
            {
                index = int.Parse(field.Substring(bracket + 1).TrimEnd(']'));
                field = field.Substring(0, bracket);
            }
            // An empty field name, as in "[0]" or "/3", applies the index or child step to the
            // current object itself.
            if (field.Length > 0)
                current = FieldOf(current, field);
            // Indexing requires an IList; anything else throws InvalidCastException.
            if (index >= 0)
                current = ((IList)current)[index];
            for (int i = 1; i < pieces.Length; i++)
                current = TransformOf(current).GetChild(int.Parse(pieces[i])).gameObject;
        }
        return current;
    }

    private static object FieldOf(object owner, string name)
    {
        if (owner is Type staticOwner)
        {
            // On a class, only public static fields are found; properties are not tried.
            FieldInfo staticField = staticOwner.GetField(name, BindingFlags.Static | BindingFlags.Public);
            if (staticField == null)
                throw new ArgumentException("no field " + name);
            return staticField.GetValue(null);
        }
        // On a GameObject, components are tried in GetComponents order, and the first one that has
        // the member wins.
        IEnumerable<object> candidates = owner is GameObject go ? go.GetComponents<Component>() : new[] { owner };
        foreach (object candidate in candidates)
        {
            // Fields of any visibility are checked before public instance properties.
            FieldInfo field = candidate.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null)
                return field.GetValue(candidate);
            PropertyInfo property = candidate.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (property != null)
                return property.GetValue(candidate);
        }
        throw new ArgumentException("no field " + name);
    }

    private static Transform TransformOf(object o)
    {
        // Anything that is not a GameObject must be a Component, or the cast throws.
        return o is GameObject go ? go.transform : ((Component)o).transform;
    }

    private static Array TileGrid()
    {
        Component map = Scene.Find("WorldMapHex");
        if (map == null)
            throw new ArgumentException("no WorldMapHex in the scene");
        // The as-cast gives null when TileGrid is not an array, and callers treat that as having
        // no map.
        return FieldOf(map, "TileGrid") as Array;
    }

    /// <summary>The right mouse button over the tile at X,Y (TileGrid[y, x]).</summary>
    private static void RightClick(int x, int y, StringBuilder output)
    {
        Array grid = TileGrid();
        // Dimension 0 holds rows (y) and dimension 1 holds columns (x); on a grid of 10 by 20, x
        // runs 0..19 and y runs 0..9.
        if (grid == null || y < 0 || x < 0 || y >= grid.GetLength(0) || x >= grid.GetLength(1))
        {
            output.AppendLine("no tile at " + x + "," + y);
            return;
        }
        // In Unity's numbering, button 1 is the right button; it is pressed before the tile
        // receives OnMouseOver.
        Input.PressMouseButton(1);
        Engine.SendMessage((Component)grid.GetValue(y, x), "OnMouseOver");
    }

    /// <summary>Each tile that shows a name, with its X,Y.</summary>
    private static void Map(StringBuilder output)
    {
        Array grid = TileGrid();
        if (grid == null)
            return;
        // Rows form the outer loop, so lines come out ordered by y, then x, each written as "x,y
        // name".
        for (int y = 0; y < grid.GetLength(0); y++)
        {
            for (int x = 0; x < grid.GetLength(1); x++)
            {
                object tile = grid.GetValue(y, x);
                // A tile without a tileName member makes FieldOf throw, and Run reports that as an
                // error.
                string name = tile == null ? null : FieldOf(tile, "tileName") as string;
                if (!string.IsNullOrEmpty(name))
                    output.AppendLine(x + "," + y + " " + name);
            }
        }
    }

    /// <summary>The text of each active Text under the scene object of that class.</summary>
    private static void Show(string typeName, StringBuilder output)
    {
        Component root = Scene.Find(typeName);
        if (root == null)
        {
            output.AppendLine("no " + typeName + " in the scene");
            return;
        }
        // A hidden root is noted, but its texts are still listed.
        if (!root.gameObject.activeInHierarchy)
            output.AppendLine("(" + typeName + " is hidden)");
        ShowTexts(root.transform, "", output);
    }

    /// <summary>
    /// Walks the hierarchy depth-first. Labels are paths relative to the root, and the root's own
    /// texts use its name; for example, child Title's child Label prints as "Title/Label: ...".
    /// Children that are inactive themselves are skipped along with their subtrees.
    /// </summary>
    private static void ShowTexts(Transform node, string path, StringBuilder output)
    {
        foreach (Text text in node.gameObject.GetComponents<Text>())
        {
            if (text.enabled && !string.IsNullOrEmpty(text.text))
                output.AppendLine((path.Length > 0 ? path : node.name) + ": " + text.text.Replace("\n", " / "));
        }
        foreach (InputField field in node.gameObject.GetComponents<InputField>())
        {
            if (field.enabled && !string.IsNullOrEmpty(field.text))
                output.AppendLine((path.Length > 0 ? path : node.name) + ": " + field.text);
        }
        for (int i = 0; i < node.childCount; i++)
        {
            Transform child = node.GetChild(i);
            if (child.gameObject.activeSelf)
                ShowTexts(child, path.Length > 0 ? path + "/" + child.name : child.name, output);
        }
    }

    /// <summary>
    /// Words are separated by spaces outside double quotes, and the quote characters are dropped.
    /// For example, type A.b "two words" gives three words. Runs of spaces and an empty "" add no
    /// word, tabs stay inside words, and an unclosed quote runs to the end.
    /// </summary>
    private static string[] Split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = new StringBuilder();
        bool quoted = false;
        foreach (char c in line)
        {
            if (c == '"')
                quoted = !quoted;
            else if (c == ' ' && !quoted)
            {
                if (word.Length > 0)
                    words.Add(word.ToString());
                word.Clear();
            }
            else
                word.Append(c);
        }
        if (word.Length > 0)
            words.Add(word.ToString());
        return words.ToArray();
    }

    private static string FirstGameFrame(Exception e)
    {
        // Returns the first stack frame that carries a source file location, in parentheses, or an
        // empty string when there is none.
        foreach (string frame in (e.StackTrace ?? "").Split('\n'))
        {
            if (frame.Contains(".cs:line"))
                return "(" + frame.Trim() + ")";
        }
        return "";
    }
}
