// Stand-in for Unity's player loop: the frame loop, Invoke timers, coroutines and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
            public bool atEndOfFrame;
        }

        public static List<GameObject> objects = new List<GameObject>();
        public static TextWriter output = Console.Out;
        public static bool quit;
        internal static List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static KeyCode? keyDown;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Forgets every object, timer and key, as a fresh start of the player does.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            keyDown = null;
            quit = false;
            Time.time = 0;
        }

        /// <summary>
        /// The key counts as pressed during the next frame only.
        /// </summary>
        public static void Press(KeyCode key)
        {
            keyDown = key;
        }

        public static void Log(string line)
        {
            output.WriteLine(line);
        }

        /// <summary>
        /// One frame: pending Starts, then Updates, then due Invokes and coroutines, then the frame's end.
        /// </summary>
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            var active = new List<Component>();
            foreach (var gameObject in objects.ToArray())
            {
                if (gameObject.activeInHierarchy)
                {
                    active.AddRange(gameObject.components);
                }
            }
            foreach (var component in active)
            {
                if (!component.started && component.gameObject.activeInHierarchy)
                {
                    component.started = true;
                    Call(component, "Start");
                }
            }
            foreach (var component in active)
            {
                if (component.gameObject.activeInHierarchy)
                {
                    Call(component, "Update");
                }
            }
            foreach (var invoke in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(invoke);
                Call(invoke.target, invoke.method);
            }
            foreach (var coroutine in coroutines.FindAll(c => !c.atEndOfFrame && c.resumeAt <= Time.time))
            {
                Resume(coroutine);
            }
            foreach (var coroutine in coroutines.FindAll(c => c.atEndOfFrame))
            {
                Resume(coroutine);
            }
            keyDown = null;
        }

        static void Resume(Coroutine coroutine)
        {
            if (coroutines.Remove(coroutine))
            {
                Step(coroutine);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield and files it by what it waits for.
        /// </summary>
        internal static void Step(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                LogException(e);
                return;
            }
            var wait = coroutine.routine.Current;
            coroutine.atEndOfFrame = wait is WaitForEndOfFrame;
            coroutine.resumeAt = Time.time + (wait is WaitForSeconds seconds ? seconds.seconds : Time.deltaTime / 2);
            coroutines.Add(coroutine);
        }

        /// <summary>
        /// Calls a lifecycle or invoked method by name, public or private; an exception is logged and the frame goes on.
        /// </summary>
        internal static void Call(Component component, string methodName)
        {
            var key = (component.GetType(), methodName);
            if (!methods.TryGetValue(key, out var method))
            {
                method = methods[key] = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        public static void LogException(Exception e)
        {
            Log(e.GetType().Name + ": " + e.Message + " (at " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");
        }
    }
}
