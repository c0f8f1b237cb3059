// Plays Unity's part: builds the scene, starts it and runs its frames.
using Klak.Ndi;
using UnityEngine;
using UnityEngine.UI;

// NdiManager reports the program arguments as its source names, so they are set before the scene
// is built and Start can see them.
NdiManager.sources = args;
var scene = new Scene();
scene.Frame();
Console.WriteLine($"{scene.camera.transform.position} {scene.receiver.sourceName}");

public class Scene
{
    public GameObject camera = new(), help = new(), panel = new(), score = new();
    public NdiReceiver receiver;
    public NdiSelection selection;
    public ScoreKeeper keeper;

    public Scene()
    {
        // This is set first so that it is already in place when the constructor sends Start at its
        // end.
        Camera.main = camera.AddComponent<Camera>();
        camera.AddComponent<CameraMovement>();
        camera.transform.matrix.Translation = new(0, 10, -10);
        help.AddComponent<HideOnKey>();
        receiver = panel.AddComponent<NdiReceiver>();
        selection = panel.AddComponent<NdiSelection>();
        selection.selector = panel.AddComponent<Dropdown>();
        keeper = score.AddComponent<ScoreKeeper>();
        keeper.text = score.AddComponent<Text>();
        keeper.crt = new(10, 10);
        keeper.rt = new(10, 10);
        Send("Start");
    }

    void Send(string message)
    {
        // Deactivated objects get no message. Scripts on one object receive it in the order they
        // were added.
        foreach (var item in new[] { camera, help, panel, score }.Where(item => item.activeSelf))
            item.SendMessage(message);
    }

    public void Frame()
    {
        // Every active object gets Update before any object gets LateUpdate.
        Send("Update");
        Send("LateUpdate");
    }
}
