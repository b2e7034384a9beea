/*
 * Turns one console line into a command, a path and the rest of the line, acts on it, and then
 * advances one frame. Failures inside a command are logged rather than rethrown, so the frame
 * still runs. Every path is resolved by Resolve, which starts at Scene.named and walks members by
 * reflection. Show prints whatever the active objects currently display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console's commands, in place of taps: each is followed by one frame of the engine stand-in.
/// </summary>
public static class Shell
{
    public static void Run(string line)
    {
        // The limit of three parts keeps spaces in the last part. For example, "type
        // NameAgePanel.policyHolder Ann Lee" gives the text "Ann Lee".
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        string path = words.Length > 1 ? words[1] : null, rest = words.Length > 2 ? words[2] : null;
        try
        {
            switch (words[0])
            {
                case "wait":
                    // The loop runs one frame fewer than S divided by deltaTime, because Run ends
                    // with a frame of its own. For example, S = 1 with deltaTime 0.1 makes nine
                    // frames here plus one at the end.
                    for (int frames = (int)Math.Round(float.Parse(path, CultureInfo.InvariantCulture) / Time.deltaTime); frames > 1; frames--)
                    {
                        Engine.Frame();
                    }
                    break;
                case "tap":
                    Tap(path, rest);
                    break;
                case "type":
                    var input = (TMP_InputField)Resolve(path, out _, out _);
                    // Setting text fires onValueChanged only if the text changes; onEndEdit always
                    // fires after it.
                    input.text = rest ?? string.Empty;
                    input.onEndEdit.Invoke(input.text);
                    break;
                case "pick":
                    var dropdown = (Dropdown)Resolve(path, out _, out _);
                    // Options are matched by their text first, then by number. For example, "pick
                    // NameAgePanel.gender_drop Female" selects index 1.
                    int index = dropdown.options.FindIndex(o => o.text == rest);
                    dropdown.value = index >= 0 ? index : int.Parse(rest);
                    break;
                case "key":
                    Engine.Press(Enum.Parse<KeyCode>(path));
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    Application.Quit();
                    // Quit and the help text both return without running a frame.
                    return;
                default:
                    Engine.Log("Commands: wait S, tap PATH [ARG], type PATH TEXT, pick PATH OPTION, key Escape, show, quit");
                    return;
            }
        }
        catch (Exception e)
        {
            // Calls made by reflection wrap the thrown exception, so the inner exception is logged
            // instead.
            Engine.LogException(e is TargetInvocationException ? e.InnerException : e);
        }
        Engine.Frame();
    }

    /// <summary>
    /// Presses the Button or Toggle at PATH, or calls the public method there with ARG.
    /// </summary>
    static void Tap(string path, string argument)
    {
        var value = Resolve(path, out var owner, out var method);
        if (method != null)
        {
            var parameters = method.GetParameters();
            // The argument is converted to the method's first parameter type; for example, "2"
            // becomes an int.
            method.Invoke(owner, parameters.Length == 0 ? null : new[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
        }
        else if (value is Button button)
        {
            button.Press();
        }
        else
        {
            ((Toggle)value).Press();
        }
    }

    /// <summary>
    /// Object.member[.member...]: a field or public method of the object's components, then fields, array
    /// indexes, or a component of a GameObject by its class name.
    /// </summary>
    public static object Resolve(string path, out object owner, out MethodInfo method)
    {
        // A null path becomes "", which matches no name and so throws.
        var steps = (path ?? string.Empty).Split('.');
        if (!Scene.named.TryGetValue(steps[0], out var found))
        {
            throw new ArgumentException("no object named " + steps[0]);
        }
        object current = found;
        owner = null;
        method = null;
        foreach (var step in steps.Skip(1))
        {
            if (method != null)
            {
                throw new ArgumentException(step + " follows a method");
            }
            owner = current;
            if (current is Array array)
            {
                current = array.GetValue(int.Parse(step));
                continue;
            }
            var holders = current is GameObject gameObject ? gameObject.components.Cast<object>().ToList() : new List<object> { current };
            // A step names a component by class only when the current value is a GameObject; for
            // example, NameAgePanel.NewUI.nameList.
            var component = holders.Find(h => h.GetType().Name == step && current is GameObject);
            if (component != null)
            {
                current = component;
                continue;
            }
            FieldInfo field = null;
            foreach (var holder in holders)
            {
                field = holder.GetType().GetField(step);
                // On the first holder that has a match, a field wins over a method, and among
                // overloads the first method listed wins.
                method = field == null ? holder.GetType().GetMethods().FirstOrDefault(m => m.Name == step) : null;
                if (field != null || method != null)
                {
                    owner = holder;
                    break;
                }
            }
            if (field == null && method == null)
            {
                throw new ArgumentException("no member " + step + " in " + path);
            }
            // After a method, current is null, and any further step throws.
            current = field?.GetValue(owner);
        }
        return current;
    }

    /// <summary>
    /// Each active object with what it shows: texts, inputs, dropdowns with the chosen option starred,
    /// toggles, and the panel fields now shown.
    /// </summary>
    static void Show()
    {
        foreach (var pair in Scene.named.Where(p => p.Value.activeInHierarchy))
        {
            Engine.Log(pair.Key);
            // A widget held by two fields is printed once; for example, NewUI.name and
            // InputScript.inputText on NameAgePanel.
            var seen = new HashSet<object>();
            foreach (var component in pair.Value.components)
            {
                foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(component);
                    if (value is Toggle[] toggles)
                    {
                        for (int i = 0; i < toggles.Length; i++)
                        {
                            Engine.Log("  " + field.Name + "." + i + ": " + (toggles[i].isOn ? "on" : "off"));
                        }
                    }
                    // Long lists show only the chosen option: months has 13 options, so it prints
                    // as "January (of 13)". Empty texts, and the object's own panel, are skipped.
                    string shown = value switch
                    {
                        TextMeshProUGUI text when text.text != string.Empty => text.text,
                        TMP_InputField input => "[" + input.text + "]",
                        Dropdown dropdown when dropdown.options.Count > 12 => dropdown.options[dropdown.value].text + " (of " + dropdown.options.Count + ")",
                        Dropdown dropdown when dropdown.options.Count > 0 => string.Join(" | ", dropdown.options.Select((o, i) => i == dropdown.value ? "*" + o.text + "*" : o.text)),
                        Toggle toggle => toggle.isOn ? "on" : "off",
                        GameObject panel when panel.activeInHierarchy && panel != pair.Value => "shown",
                        _ => null
                    };
                    if (shown != null && seen.Add(value))
                    {
                        Engine.Log("  " + field.Name + ": " + shown);
                    }
                }
            }
        }
    }
}
