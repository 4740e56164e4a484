// A plain stand-in for Unity: what the scripts and the example call.
global using Vector2 = UnityEngine.Vector3;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z = 0)
{
    public float sqrMagnitude => x * x + y * y + z * z;
    public float magnitude => MathF.Sqrt(sqrMagnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

// The turn about z, in radians.
public record struct Quaternion(float z)
{
    public static Quaternion identity => default;
    /// <summary>
    /// Only the z angle is kept, in radians, and x and y are ignored, unlike Unity's full rotation.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new(z / Mathf.Rad2Deg);
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

public static class Time { public static float deltaTime = .02f, time; }

public enum KeyCode { R, P }
public enum ForceMode2D { Impulse }
public class SerializeField : Attribute { }
public class WaitForFixedUpdate { }
public class WaitForSeconds(float seconds) { public float wake = Time.time + seconds; }

public static class Input
{
    public static Vector3 mousePosition;
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> held = new(), last = new();
    public static float GetAxisRaw(string axis) => axes[axis];
    public static bool GetKey(KeyCode key) => held.Contains(key + "");
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key + "");
    public static bool GetButtonUp(string button) => last.Contains(button) && !held.Contains(button);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 up => new(-MathF.Sin(rotation.z), MathF.Cos(rotation.z));
    public Vector3 InverseTransformPoint(Vector3 point) => point - position;
}

// A new GameObject joins the scene.
public class GameObject
{
    public static List<GameObject> scene = new();
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();
    public GameObject() => scene.Add(this);
    public T AddComponent<T>() where T : Component, new() => Add(new T());
    public T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Removes the object at once, whereas Unity delays destruction until the end of the frame.
    /// </summary>
    public static void Destroy(GameObject o) => GameObject.scene.Remove(o);
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { tag = original.tag, transform = { position = position, rotation = rotation } };
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }
}

public class Animator : Component
{
    public Dictionary<string, object> parameters = new();
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetFloat(string name, float value) => parameters[name] = value;
}

public class Camera : Component
{
    public static Camera main;
    /// <summary>
    /// Adds the camera position to the screen point, with no projection or screen size, unlike
    /// Unity.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + point;
}

public class MonoBehaviour : Component
{
    static List<IEnumerator> coroutines = new();
    bool started;
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add(routine); }
    public void Invoke(string method, float delay) => StartCoroutine(Later(method, delay));
    IEnumerator Later(string method, float delay)
    {
        yield return new WaitForSeconds(delay);
        Call(method);
    }
    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    // One frame; what is made during it starts in the next.
    public static void Frame()
    {
        // Each frame advances a fixed 0.02 seconds and runs exactly one FixedUpdate, unlike Unity,
        // where the physics and frame steps are decoupled.
        Time.time += Time.deltaTime;
        var behaviours = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var b in behaviours.Where(b => !b.started))
        {
            b.started = true;
            b.Call("Start");
        }
        behaviours.ForEach(b => b.Call("FixedUpdate"));
        coroutines.RemoveAll(r => (r.Current is not WaitForSeconds w || Time.time >= w.wake) && !r.MoveNext());
        behaviours.ForEach(b => b.Call("Update"));
        behaviours.ForEach(b => b.Call("LateUpdate"));
        Input.last = new(Input.held);
    }
}

// Mass 1; FixedUpdate is the physics step.
public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;
    public Vector2 position => transform.position;
    public void MovePosition(Vector2 position) => transform.position = position;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
    void FixedUpdate() => transform.position += velocity * Time.deltaTime;
}
