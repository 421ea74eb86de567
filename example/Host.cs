// La part de l'hôte, partagée par les exemples et les tests : créer les objets d'une scène comme l'éditeur.
using UnityEngine;

static class Host
{
    // Un objet de la scène, avec un collisionneur ; ceux qui commencent cachés sont créés inactifs.
    public static GameObject Obj(string name, bool active = true, string tag = "Untagged")
    {
        GameObject obj = new GameObject(name) { tag = tag };
        obj.AddComponent<Collider2D>();
        obj.SetActive(active);
        return obj;
    }

    public static T Add<T>(string name, bool active = true) where T : Component, new() => Obj(name, active).AddComponent<T>();
}
