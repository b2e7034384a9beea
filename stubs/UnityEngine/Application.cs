// Stand-in for Unity's Application and PlayerPrefs: the network state, links and quitting, and prefs kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        static NetworkReachability? reachability;

        /// <summary>
        /// This machine's network state unless a value has been set.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            // Unity's property has no setter. Here a set value wins; otherwise any available
            // network interface reports local area network, so carrier data is seen only when set.
            get { return reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable); }
            set { reachability = value; }
        }

        /// <summary>
        /// No browser or store here: the link is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.quit = true;
            Engine.Log("Quit");
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity has no such path. Changing it makes the next read load that file and drop unsaved
        /// values.
        /// </summary>
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "InsuranceCalculator", "PlayerPrefs.json");
        static string loadedFrom;
        static Dictionary<string, JsonElement> values;

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (loadedFrom != path)
                {
                    loadedFrom = path;
                    values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out var value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }
    }
}
