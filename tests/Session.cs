using System;
using System.IO;
using TMPro;
using UnityEngine;

/// <summary>
/// A fresh start of the program for one test: its own PlayerPrefs file, the scene built, its first frame run,
/// and the log kept.
/// </summary>
public class Session : IDisposable
{
    public StringWriter log = new StringWriter();
    string prefs;

    public Session(string prefsPath = null)
    {
        prefs = prefsPath ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        PlayerPrefs.path = prefs;
        Engine.output = log;
        Scene.Build();
        Engine.Frame();
    }

    /// <summary>
    /// Runs console commands and returns what they logged.
    /// </summary>
    public string Run(params string[] lines)
    {
        int start = log.GetStringBuilder().Length;
        foreach (var line in lines)
        {
            Shell.Run(line);
        }
        return log.ToString().Substring(start);
    }

    public T Get<T>(string path)
    {
        return (T)Shell.Resolve(path, out _, out _);
    }

    public string Text(string path)
    {
        return Get<TextMeshProUGUI>(path).text;
    }

    public bool Shown(string path)
    {
        return Get<GameObject>(path.Contains('.') ? path : path + ".gameObject").activeInHierarchy;
    }

    /// <summary>
    /// The name and age form filled for a birth that gives the insurance age asked, then Done.
    /// </summary>
    public string Apply(string plan, int age, string gender = "Male", string job = "Office")
    {
        var birth = DateTime.Today.AddYears(-age);
        return Run("tap MainPanel.StartButton", "type MenuManager.policyHolder Sara", "pick MenuManager.gender " + gender,
            "pick MenuManager.profession " + job, "pick MenuManager.plane " + plan, "pick MenuManager.days " + Math.Min(birth.Day, 28),
            "pick MenuManager.months " + birth.Month, "pick MenuManager.years " + birth.Year, "tap MenuManager.doneButton");
    }

    public void Dispose()
    {
        Engine.output = Console.Out;
        File.Delete(prefs);
    }
}
