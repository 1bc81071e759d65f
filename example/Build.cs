using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers the scene builders use in place of the Unity editor: objects, components and
/// blank placeholders for links that a script only stores.
/// </summary>
public static class Build
{
    public static GameObject Go(string name, Transform parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent;
        g.transform.localPosition = new Vector3(x, y, z);
        if (!active) g.SetActive(false);
        return g;
    }

    public static T Add<T>(this GameObject g) where T : Component => g.AddComponent<T>();
    public static T Add<T>(this GameObject g, Action<T> set) where T : Component
    {
        var c = g.AddComponent<T>();
        set(c);
        return c;
    }

    public static Text Text(string name, Transform parent, string text = "", bool active = true)
    {
        var t = Go(name, parent, active).Add<Text>();
        t.text = text;
        return t;
    }

    public static Image Image(string name, Transform parent, bool active = true) => Go(name, parent, active).Add<Image>();

    public static TextMesh Mesh(string name, Transform parent, string text = "")
    {
        var t = Go(name, parent).Add<TextMesh>();
        t.text = text;
        return t;
    }

    /// <summary>An object the player can tap: a collider, so that OnMouseDown reaches its script.</summary>
    public static T Clickable<T>(string name, Transform parent, Action<T> set = null) where T : Component
    {
        var g = Go(name, parent);
        g.Add<BoxCollider>();
        var c = g.Add<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>
    /// Gives every public link of the component that is still unset a blank placeholder under the
    /// holder: an object with the component the link's type names, or a blank asset.
    /// </summary>
    public static void Fill(Component c, Transform holder)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object v = f.GetValue(c);
            Type t = f.FieldType;
            if (t.IsArray && t.GetElementType() is Type e && IsAsset(e))
            {
                if (v == null || ((Array)v).Length == 0)
                {
                    var a = Array.CreateInstance(e, 3);
                    for (int i = 0; i < 3; i++) a.SetValue(Asset(e, f.Name + i), i);
                    f.SetValue(c, a);
                }
                continue;
            }
            if (v is UnityEngine.Object o && o) continue;
            if (IsAsset(t)) f.SetValue(c, Asset(t, f.Name));
            else if (t == typeof(GameObject)) f.SetValue(c, Go(f.Name, holder));
            else if (t == typeof(Transform)) f.SetValue(c, Go(f.Name, holder).transform);
            else if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t))
                f.SetValue(c, Go(f.Name, holder).AddComponent(t));
        }
    }

    static bool IsAsset(Type t) => t == typeof(AudioClip) || t == typeof(Material) || t == typeof(Sprite);
    static UnityEngine.Object Asset(Type t, string name)
    {
        UnityEngine.Object a = t == typeof(Material) ? new Material((Shader)null) : (UnityEngine.Object)Activator.CreateInstance(t);
        a.name = name;
        return a;
    }

    /// <summary>Materials for outfit and helmet lists, named so that a player can tell them apart.</summary>
    public static Material[] Materials(string prefix, int n)
        => Enumerable.Range(0, n).Select(i => (Material)Asset(typeof(Material), prefix + i)).ToArray();
}
