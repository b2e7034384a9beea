// Stand-in for Unity's small engine types: Time, Input, Debug, Color, Mathf, Animation and Handheld.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 1f / 30f;
        public static float time;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keyDown == key;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(message?.ToString());
        }

        public static void LogError(object message)
        {
            Engine.Log("Error: " + message);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }
    }

    public class AnimationClip
    {
        public float length;
    }

    /// <summary>
    /// Nothing is drawn here, so playing a clip only takes its time, which the scripts wait out themselves.
    /// </summary>
    public class Animation : Behaviour
    {
        public AnimationClip clip;

        public bool Play(string animation)
        {
            return true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Engine.Log("Vibrate");
        }
    }
}

namespace UnityEngine.Purchasing
{
}

namespace UnityEngine.SceneManagement
{
}
