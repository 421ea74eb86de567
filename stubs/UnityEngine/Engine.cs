// Stand-in du moteur Unity, écrit pour ce projet : la boucle des frames, les coroutines, le temps,
// les entrées, le journal de ce que le joueur verrait et le lecteur des commandes de l'hôte.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double step = 0.02;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double scaledTime;
        static int frame;

        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> pressed = new HashSet<string>();
        public static readonly List<string> lines = new List<string>();
        public static TextWriter output = Console.Out;
        public static Action<string> sceneLoaded;
        public static double realtime { get; private set; }

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public bool realtime;
            public double until;
            public int frame;
        }

        static Engine() => Reset();

        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            axes.Clear();
            pressed.Clear();
            lines.Clear();
            PlayerPrefs.floats.Clear();
            realtime = scaledTime = frame = 0;
            Time.scale = 1;
            Time.deltaTime = (float)step;
            Screen.width = 1920;
            Screen.height = 1080;
            Screen.full = false;
            sceneLoaded = null;
        }

        public static void Log(string text)
        {
            string line = FormattableString.Invariant($"[{realtime,7:F2}] {text}");
            lines.Add(line);
            output?.WriteLine(line);
        }

        public static void Run(float seconds)
        {
            for (long n = (long)Math.Round(seconds / step); n > 0; n--) Step();
        }

        // Une frame : Start, FixedUpdate et la physique (pas quand le temps est figé), Update, puis les coroutines.
        static void Step()
        {
            frame++;
            realtime += step;
            scaledTime += step * Time.timeScale;
            // Every frame lasts exactly step, 0.02 s, so deltaTime is 0.02 times timeScale; in
            // Unity the frame length varies, and only the fixed step defaults to 0.02.
            Time.deltaTime = (float)(step * Time.timeScale);
            List<MonoBehaviour> scripts = Live<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && Alive(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs exactly once per frame here, whereas Unity may run it zero, one
                // or several times in a frame.
                foreach (MonoBehaviour script in scripts.Where(Alive)) Call(script, "FixedUpdate");
                foreach (Rigidbody2D body in Live<Rigidbody2D>())
                    body.transform.position = body.transform.position + (Vector3)(body.velocity * (float)step);
            }
            foreach (MonoBehaviour script in scripts.Where(Alive)) Call(script, "Update");
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!Alive(coroutine.owner)) coroutines.Remove(coroutine);
                else if (coroutine.frame < frame && (coroutine.realtime ? realtime : scaledTime) + 1e-6 >= coroutine.until) Resume(coroutine);
            }
            pressed.Clear();
        }

        static List<T> Live<T>() => objects.Where(o => o && o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

        static bool Alive(Component component) => component && component.gameObject.activeSelf;

        // Reprend la coroutine jusqu'à sa prochaine attente.
        internal static void Resume(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            try
            {
                if (!coroutine.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Log("error in " + coroutine.owner.GetType().Name + ": " + e.Message);
                return;
            }
            object wait = coroutine.routine.Current;
            coroutine.frame = frame;
            coroutine.realtime = wait is WaitForSecondsRealtime;
            coroutine.until = coroutine.realtime ? realtime + ((WaitForSecondsRealtime)wait).seconds
                                                 : scaledTime + ((wait as WaitForSeconds)?.seconds ?? 0);
            coroutines.Add(coroutine);
        }

        // Appelle la méthode de ce nom, publique ou non, comme le moteur appelle Start ou OnTriggerEnter2D.
        static bool Call(MonoBehaviour script, string name, object value = null)
        {
            (Type, string) key = (script.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            try
            {
                ParameterInfo[] parameters = method.GetParameters();
                method.Invoke(script, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) });
            }
            catch (Exception e)
            {
                Log("error in " + key.Item1.Name + "." + name + ": " + (e.InnerException ?? e).Message);
            }
            return true;
        }

        internal static bool Broadcast(GameObject target, string name, object value)
        {
            bool received = false;
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) received |= Call(script, name, value);
            return received;
        }

        // Lit les commandes de l'hôte, une par ligne : le clavier, les contacts de la physique et les clics de l'UI.
        public static void Read(TextReader input)
        {
            for (string line; (line = input.ReadLine()) != null;)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0 && !Command(words)) Log("ignored: " + line);
            }
        }

        static bool Command(string[] words)
        {
            GameObject a = words.Length > 1 ? GameObject.Find(words[1]) : null;
            GameObject b = words.Length > 2 ? GameObject.Find(words[2]) : null;
            object argument = null;
            switch (words[0])
            {
                case "wait" when words.Length == 2 && Argument(words[1], out argument) && argument is double seconds:
                    Run((float)seconds);
                    return true;
                case "axis" when words.Length == 3 && Argument(words[2], out argument) && argument is double value:
                    axes[words[1]] = (float)value;
                    return true;
                case "key" or "button" when words.Length == 2:
                    pressed.Add(words[1]);
                    return true;
                case "touch" when words.Length == 3 && a && b && a.activeSelf && b.activeSelf:
                    Broadcast(a, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
                    Broadcast(b, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
                    return true;
                case "send" when a && (words.Length == 3 || words.Length == 4 && Argument(words[3], out argument)):
                    if (words[2] == "SetActive" && argument is bool active) a.SetActive(active);
                    else a.SendMessage(words[2], argument);
                    return true;
                case "show" when words.Length == 2 && a:
                    Show(a);
                    return true;
            }
            return false;
        }

        // Un nombre, ou true / false.
        static bool Argument(string text, out object value)
        {
            value = bool.TryParse(text, out bool on) ? on
                  : double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : null;
            return value != null;
        }

        static void Show(GameObject target)
        {
            List<string> parts = new List<string> { target.name, target.activeSelf ? "active" : "inactive", "position " + target.transform.position };
            if (target.GetComponent<Rigidbody2D>() is Rigidbody2D body) parts.Add("velocity " + body.velocity);
            if (target.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) parts.Add("flipX " + sprite.flipX);
            if (target.GetComponent<Animator>() is Animator animator) parts.Add("animator " + animator.state);
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>())
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (field.FieldType == typeof(float) || field.FieldType == typeof(int) || field.FieldType == typeof(bool))
                        parts.Add(script.GetType().Name + "." + field.Name + " " + Convert.ToString(field.GetValue(script), CultureInfo.InvariantCulture));
            Log(string.Join(", ", parts));
        }
    }

    public static class Time
    {
        internal static float scale = 1;

        public static float deltaTime { get; internal set; }

        public static float timeScale
        {
            get => scale;
            set
            {
                if (value != scale) Engine.Log("timeScale " + value.ToString(CultureInfo.InvariantCulture));
                scale = value;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time) => seconds = time;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>
        /// Returns the value last set by an axis command, with no smoothing, unlike Unity, whose
        /// keyboard axes ramp toward their target by sensitivity and gravity.
        /// </summary>
        public static float GetAxis(string axisName) => Engine.axes.GetValueOrDefault(axisName);

        public static bool GetButtonDown(string buttonName) => Engine.pressed.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key.ToString());
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
    }

    public static class Gizmos
    {
        public static Color color;

        /// <summary>
        /// Logs the sphere instead of drawing it in the editor's scene view, as Unity does.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius) =>
            Engine.Log(FormattableString.Invariant($"gizmo wire sphere {center} radius {radius} {color}"));
    }

    public static class Application
    {
        /// <summary>
        /// Only logs the call; Unity closes the running player.
        /// </summary>
        public static void Quit() => Engine.Log("game quit");
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        /// <summary>
        /// Values live only in memory and are cleared by Reset; Unity keeps PlayerPrefs in
        /// persistent storage between runs.
        /// </summary>
        public static float GetFloat(string key, float defaultValue) => floats.GetValueOrDefault(key, defaultValue);

        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        internal static bool full;

        // L'écran du stand-in liste une taille deux fois, comme un vrai écran la liste une fois par fréquence.
        public static Resolution[] resolutions => new[] { (1280, 720), (1920, 1080), (1920, 1080), (2560, 1440) }
            .Select(size => new Resolution { width = size.Item1, height = size.Item2 }).ToArray();

        public static int width { get; internal set; }
        public static int height { get; internal set; }

        public static bool fullScreen
        {
            get => full;
            set => SetResolution(width, height, value);
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            full = fullscreen;
            Engine.Log("screen " + width + "x" + height + (fullscreen ? " fullscreen" : " windowed"));
        }
    }
}
