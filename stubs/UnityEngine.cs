// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class Object
{
public static void DestroyObject(GameObject gameObject)
{
    // The flag is set at once, whereas Unity destroys objects only after the current frame's
    // updates.
    gameObject.destroyed = true;
    gameObject.children.ForEach(DestroyObject);
}
}

// A GameObject is its own transform, which never turns.
public class GameObject
{
public bool destroyed;
public Vector3 position;
public List<GameObject> children = new();
public List<Component> components = new();

public T AddComponent<T>() where T : Component, new()
{
    T component = new T { gameObject = this };
    components.Add(component);
    return component;
}

public void DetachChildren() => children.Clear();
public Vector3 TransformDirection(Vector3 direction) => direction;
}

public class Component
{
public GameObject gameObject;
public GameObject transform => gameObject;
public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
}

public class MonoBehaviour : Component
{
string invokedMethod;
float invokeDelay;
/// <summary>
/// Unlike Unity, which keeps each pending call, a second Invoke here replaces the first, and Step
/// finds only public methods.
/// </summary>
public void Invoke(string methodName, float time) => (invokedMethod, invokeDelay) = (methodName, time);

// One fixed step of the engine's clock.
public void Step()
{
    if (invokedMethod != null && (invokeDelay -= Time.deltaTime) <= 0) {
        GetType().GetMethod(invokedMethod).Invoke(this, null);
        invokedMethod = null;
    }
}
}

public class CharacterController : Component
{
// A floor at y = 0 stops it.
public CollisionFlags Move(Vector3 motion)
{
    ref Vector3 position = ref gameObject.position;
    position = new(position.x + motion.x, Math.Max(0, position.y + motion.y), position.z + motion.z);
    return position.y == 0 ? CollisionFlags.Below : 0;
}
}

public enum CollisionFlags { Below = 4 }

public class RequireComponent(Type type) : Attribute;

public struct Vector3(float x, float y, float z)
{
public float x = x, y = y, z = z;
public static Vector3 zero => default;
public static Vector3 operator *(Vector3 vector, float factor) => new(vector.x * factor, vector.y * factor, vector.z * factor);
}

public static class Time { public const float deltaTime = 0.02F; }

// The environment stands in for the keyboard.
public static class Input
{
public static float GetAxis(string name) => float.Parse(Environment.GetEnvironmentVariable(name) ?? "0");
public static bool GetButton(string name) => GetAxis(name) != 0;
}
