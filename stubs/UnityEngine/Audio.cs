// Stand-in du moteur Unity, écrit pour ce projet : sons et mixeur. Aucun son n'est joué : il est écrit au journal.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; }
    }

    public class AudioSource : Component
    {
        double end;
        public AudioClip clip;

        // Vrai jusqu'à ce que la durée du clip soit passée, en temps réel.
        public bool isPlaying => Engine.realtime < end;

        public void Play()
        {
            end = Engine.realtime + clip.length;
            Engine.Log(name + " sound " + clip.name);
        }

        public void PlayOneShot(AudioClip clip) => Engine.Log(name + " sound " + clip.name);
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

        public AudioMixer(string name, params string[] exposedParameters)
        {
            this.name = name;
            foreach (string parameter in exposedParameters) exposed[parameter] = 0;
        }

        public bool SetFloat(string name, float value)
        {
            if (!exposed.ContainsKey(name)) return false;
            exposed[name] = value;
            Engine.Log(this.name + " " + name + " = " + value.ToString(CultureInfo.InvariantCulture));
            return true;
        }

        public bool GetFloat(string name, out float value) => exposed.TryGetValue(name, out value);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Le niveau courant est déchargé, puis l'hôte construit la scène demandée.
        public static void LoadScene(string sceneName)
        {
            Engine.Log("scene loaded " + sceneName);
            Engine.objects.ForEach(o => o.Remove());
            Engine.objects.Clear();
            Engine.coroutines.Clear();
            Engine.sceneLoaded?.Invoke(sceneName);
        }

        public static void LoadSceneAsync(string sceneName) => LoadScene(sceneName);
    }
}
