// Stand-in for the Unity engine: the player loop. It sets up the scene as the engine would, runs
// frames of 1/60 s (Time, Input, Start once and Update on each MonoBehaviour) and takes its input
// from commands, one a line:
//   tap X Y              a finger down at (X, Y) for one frame, then up for one frame
//   down X Y, move X Y, up X Y    one frame each with phase Began, Moved, Ended; between them the
//                        finger stays down (Stationary)
//   cancel X Y           one frame with phase Canceled: the system takes the touch away
//   key NAME             Escape or Menu, seen by Input.GetKeyDown for one frame
//   wait SECONDS         that many seconds of frames
//   screen               prints what the stage shows (PlayerLoopScreen.cs)
//   quit                 ends the run, as do the end of the input and Application.Quit
// X and Y are stage coordinates: origin at the centre of the 512 x 320 design, y up.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        public const float FRAME_SECONDS = 1f / 60f;

        /// <summary>
        /// The components of the scene root, by type name, in the order the engine adds them.
        /// </summary>
        private static readonly string[] SCENE_COMPONENTS = { "Futile", "UndeadInvasionBehaviour" };

        private static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();
        private static int _frameCount;
        private static bool _isFingerDown;
        private static Vector2 _fingerPosition;

        public static void Main()
        {
            Boot();
            Run(Console.In, Console.Out);
        }

        internal static void Register(MonoBehaviour behaviour)
        {
            _behaviours.Add(behaviour);
        }

        /// <summary>
        /// Drops every MonoBehaviour and the input, time and quit state, reloads PlayerPrefs from
        /// its file, seeds Random from RANDOM_SEED when it is set, builds the scene and runs the
        /// first frame.
        /// </summary>
        public static void Boot()
        {
            foreach (MonoBehaviour behaviour in _behaviours)
            {
                Object.Destroy(behaviour);
            }
            _behaviours.Clear();
            Input.touches = Input.NO_TOUCHES;
            Input.keyDown = null;
            _isFingerDown = false;
            _frameCount = 0;
            Time.deltaTime = 0;
            Time.time = 0;
            Application.isQuitting = false;
            PlayerPrefs.Reload();
            string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
            if (seed != null)
            {
                Random.InitState(int.Parse(seed, CultureInfo.InvariantCulture));
            }

            GameObject sceneRoot = new GameObject("scene root");
            foreach (string typeName in SCENE_COMPONENTS)
            {
                sceneRoot.AddComponent(FindType(typeName));
            }
            Frame();
        }

        /// <summary>
        /// Runs commands from input until it ends or the run does.
        /// </summary>
        public static void Run(TextReader input, TextWriter output)
        {
            string line;
            while (!Application.isQuitting && (line = input.ReadLine()) != null)
            {
                Execute(line, output);
            }
        }

        /// <summary>
        /// Runs one command; false when the run has ended.
        /// </summary>
        public static bool Execute(string commandLine, TextWriter output)
        {
            string[] words = commandLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Vector2 point;
            float seconds;
            KeyCode key;
            switch (words.Length == 0 ? "" : words[0])
            {
                case "":
                    break;
                case "quit" when words.Length == 1:
                    Application.Quit();
                    break;
                case "tap" when TryParsePoint(words, out point):
                    TouchFrame(point, TouchPhase.Began);
                    TouchFrame(point, TouchPhase.Ended);
                    break;
                case "down" when TryParsePoint(words, out point):
                    TouchFrame(point, TouchPhase.Began);
                    break;
                case "move" when TryParsePoint(words, out point):
                    TouchFrame(point, TouchPhase.Moved);
                    break;
                case "up" when TryParsePoint(words, out point):
                    TouchFrame(point, TouchPhase.Ended);
                    break;
                case "cancel" when TryParsePoint(words, out point):
                    TouchFrame(point, TouchPhase.Canceled);
                    break;
                case "key" when words.Length == 2 && Enum.TryParse(words[1], out key):
                    Input.keyDown = key;
                    Frame();
                    break;
                case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
                    for (int i = (int)Math.Round(seconds / FRAME_SECONDS); i > 0 && !Application.isQuitting; i--)
                    {
                        Frame();
                    }
                    break;
                case "screen" when words.Length == 1:
                    PrintScreen(output);
                    break;
                default:
                    Console.Error.WriteLine("unknown command: " + commandLine);
                    break;
            }
            return !Application.isQuitting;
        }

        static partial void PrintScreen(TextWriter output);

        private static bool TryParsePoint(string[] words, out Vector2 point)
        {
            point = new Vector2();
            return words.Length == 3
                && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out point.x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out point.y);
        }

        /// <summary>
        /// One frame with the finger at the stage point, converted to screen pixels (origin at the
        /// bottom left).
        /// </summary>
        private static void TouchFrame(Vector2 stagePoint, TouchPhase phase)
        {
            Vector2 position = new Vector2(stagePoint.x + Screen.width / 2f, stagePoint.y + Screen.height / 2f);
            Vector2 delta = phase == TouchPhase.Began ? Vector2.zero : position - _fingerPosition;
            _isFingerDown = phase != TouchPhase.Ended && phase != TouchPhase.Canceled;
            _fingerPosition = position;
            Input.touches = new[] { NewTouch(position, delta, phase) };
            Frame();
        }

        private static Touch NewTouch(Vector2 position, Vector2 delta, TouchPhase phase)
        {
            return new Touch { fingerId = 0, position = position, deltaPosition = delta, deltaTime = FRAME_SECONDS, tapCount = 1, phase = phase };
        }

        private static void Frame()
        {
            if (Input.touches.Length == 0 && _isFingerDown)
            {
                Input.touches = new[] { NewTouch(_fingerPosition, Vector2.zero, TouchPhase.Stationary) };
            }
            Time.deltaTime = FRAME_SECONDS;
            Time.time = _frameCount++ * FRAME_SECONDS;

            // By index, so that behaviours created meanwhile are started (and updated) this frame.
            for (int i = 0; i < _behaviours.Count; i++)
            {
                if (!_behaviours[i].isStarted && !_behaviours[i].isDestroyed)
                {
                    _behaviours[i].isStarted = true;
                    Call(_behaviours[i], "Start");
                }
            }
            for (int i = 0; i < _behaviours.Count; i++)
            {
                if (_behaviours[i].isStarted && !_behaviours[i].isDestroyed)
                {
                    Call(_behaviours[i], "Update");
                }
            }
            _behaviours.RemoveAll(behaviour => behaviour.isDestroyed);

            Input.touches = Input.NO_TOUCHES;
            Input.keyDown = null;
        }

        /// <summary>
        /// Calls the parameterless method of that name, of any access, declared in the
        /// behaviour's class or the nearest base class that has one.
        /// </summary>
        private static void Call(MonoBehaviour behaviour, string methodName)
        {
            Type type = behaviour.GetType();
            MethodInfo method;
            if (!_methods.TryGetValue((type, methodName), out method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                }
                _methods[(type, methodName)] = method;
            }
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            throw new InvalidOperationException("no type named " + name + " in the loaded assemblies");
        }
    }
}
