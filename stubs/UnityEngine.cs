// Stand-in for Unity: only what src/Assets calls.
global using System.Numerics;
global using Mathf = System.Math;
global using Rect = System.Drawing.RectangleF;
using System.Reflection;

namespace UnityEngine;

public static class VectorExtensions
{
    extension(Vector3 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public float z => v.Z;
        public float magnitude => v.Length();
    }

    extension(Vector3)
    {
        public static Vector3 forward => Vector3.UnitZ;
    }
}

public record struct Color(float r);

public record struct RaycastHit(Vector3 point);

public enum KeyCode { Return, LeftAlt, Mouse0, Mouse1 }

public static class Input
{
    public static Vector3 mousePosition, mouseScrollDelta;
    public static List<KeyCode> held = [], down = [], up = [];

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
    public static bool GetMouseButtonUp(int button) => up.Contains(KeyCode.Mouse0 + button);
}

public class GameObject
{
    public Transform transform = new();
    public bool activeSelf = true;
    public List<MonoBehaviour> scripts = [];

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T script = new() { gameObject = this };
        scripts.Add(script);
        return script;
    }

    public void SendMessage(string name)
    {
        // Only non-public instance methods are found here, whereas Unity's SendMessage also calls
        // public ones.
        foreach (var script in scripts)
            script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.scripts.OfType<T>().FirstOrDefault();
}

public class Transform
{
    const float Radians = MathF.PI / 180;
    public Matrix4x4 matrix = Matrix4x4.Identity;

    public Vector3 position => matrix.Translation;
    public Vector3 right => new(matrix.M11, matrix.M12, matrix.M13);
    public Vector3 up => new(matrix.M21, matrix.M22, matrix.M23);
    public Vector3 forward => new(matrix.M31, matrix.M32, matrix.M33);
    public Vector3 eulerAngles => new Vector3(MathF.Asin(-forward.Y), MathF.Atan2(forward.X, forward.Z), MathF.Atan2(right.Y, up.Y)) / Radians;

    public void Translate(Vector3 distance) => matrix = Matrix4x4.CreateTranslation(distance) * matrix;

    public void Rotate(float x, float y, float z) => matrix = Matrix4x4.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians) * matrix;

    public void RotateAround(Vector3 point, Vector3 axis, float angle) =>
        matrix = matrix * Matrix4x4.CreateTranslation(-point) * Matrix4x4.CreateFromAxisAngle(Vector3.Normalize(axis), angle * Radians) * Matrix4x4.CreateTranslation(point);
}

public class Camera : MonoBehaviour
{
    public static Camera main;

    /// <summary>
    /// This assumes a fixed 640 by 480 screen, whereas Unity uses the real screen size.
    /// </summary>
    public Vector3 ScreenToViewportPoint(Vector3 point) => point / new Vector3(640, 480, 1);

    public Vector3 ViewportToWorldPoint(Vector3 point) =>
        Vector3.Transform(new Vector3((point.X - 0.5f) * 1.54f, (point.Y - 0.5f) * 1.15f, 1) * point.Z, transform.matrix);
}

public static class Physics
{
    /// <summary>
    /// This always reports no hit, unlike Unity, which tests the ray against colliders.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
    {
        hit = default;
        return false;
    }
}

public class Texture(int width, int height)
{
    public int width = width, height = height;
    public Color[] pixels = new Color[width * height];
}

public class RenderTexture(int width, int height) : Texture(width, height)
{
    public static RenderTexture active;
}

public class CustomRenderTexture(int width, int height) : RenderTexture(width, height);

public class Texture2D(int width, int height) : Texture(width, height)
{
    /// <summary>
    /// This ignores the rectangle and offsets and copies the whole active texture, unlike Unity,
    /// which reads only the given region.
    /// </summary>
    public void ReadPixels(Rect source, int x, int y) => RenderTexture.active.pixels.CopyTo(pixels, 0);
    public void Apply() { }
    public Color[] GetPixels() => pixels;
}

public static class Graphics
{
    public static void Blit(Texture source, RenderTexture destination) => source.pixels.CopyTo(destination.pixels, 0);
}
