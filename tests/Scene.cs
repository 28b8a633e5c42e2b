using System;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Base of the tests: a cleared engine, and scene building as the editor does it.</summary>
public abstract class Scene
{
    protected Scene() => Engine.Reset();

    /// <summary>Adds a script with its fields set before the engine wakes it, as a scene holds it.</summary>
    protected static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        bool active = go.activeSelf;
        go.SetActive(false);
        var script = go.AddComponent<T>();
        set?.Invoke(script);
        go.SetActive(active);
        return script;
    }

    protected static GameObject Child(GameObject parent, string name, bool active = true)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.SetActive(active);
        return child;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }
}
