// Stand-in du moteur Unity, écrit pour ce projet : corps, collisionneurs, sprites et animations.
// Aucun moteur physique ni rendu n'est refait : un corps avance de sa vitesse, sans gravité ni collision.
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // Une impulsion s'ajoute à la vitesse (masse 1).
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = velocity + force;
    }

    public class Collider2D : Component
    {
    }

    public static class Physics2D
    {
        // Un collisionneur d'un objet actif, d'un calque du masque, dont la position est dans le cercle.
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) => Engine.objects
            .Where(o => o && o.activeSelf && (layerMask & 1 << o.layer) != 0 && Vector3.Distance((Vector2)o.transform.position, point) <= radius)
            .Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(collider => collider);
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Animator : Component
    {
        public string state;

        // Rejouer l'état en cours ne le relance pas : rien ne change à l'écran, rien n'est écrit.
        public void Play(string stateName)
        {
            if (stateName != state) Engine.Log(name + " plays " + stateName);
            state = stateName;
        }

        public void SetTrigger(string name) => Engine.Log(this.name + " trigger " + name);

        public void SetBool(string name, bool value)
        {
        }

        public void SetFloat(string name, float value)
        {
        }

        public void StartPlayback() => Engine.Log(name + " playback start");

        public void StopPlayback() => Engine.Log(name + " playback stop");
    }
}
