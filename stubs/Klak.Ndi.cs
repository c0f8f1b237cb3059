// Stand-in for KlakNDI: only what src/Assets calls.
namespace Klak.Ndi;

public class NdiReceiver : UnityEngine.MonoBehaviour
{
    public string sourceName;
}

public static class NdiManager
{
    public static string[] sources = [];

    public static string[] GetSourceNames() => sources;
}
