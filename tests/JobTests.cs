/*
 * Drives a Scene with scripted input and frames, then checks left-drag panning, Return hiding the
 * help, a picked NDI source reaching the receiver, and the score text. Each test inherits the
 * Scene constructor, so it starts from a freshly built scene that has already had Start.
 */
using Klak.Ndi;
using UnityEngine;
using Xunit;

public class JobTests : Scene
{
    [Fact]
    public void LeftDragPansAgainstTheMove()
    {
        Input.held = Input.down = [KeyCode.Mouse0];
        Frame();
        Input.down = [];
        // The button stays held but is no longer newly down, and the mouse moves 64 pixels, a
        // tenth of the stub screen's width.
        Input.mousePosition = new(64, 0, 0);
        Frame();
        Assert.Equal(new Vector3(-0.2f * MathF.Sqrt(200), 10, -10), camera.transform.position);
    }

    [Fact]
    public void ReturnHidesTheHelp()
    {
        Input.down = [KeyCode.Return];
        Frame();
        Assert.False(help.activeSelf);
    }

    [Fact]
    public void PickedSourceGoesToTheReceiver()
    {
        Assert.Equal("No NDI Sources found", receiver.sourceName);
        NdiManager.sources = ["CAM 1", "CAM 2"];
        selection.Refresh();
        // The stub fires its listeners here because 1 differs from the current 0.
        selection.selector.value = 1;
        Assert.Equal("CAM 2", receiver.sourceName);
        NdiManager.sources = ["CAM 1"];
        selection.Refresh();
        Assert.Equal("CAM 1", receiver.sourceName);
    }

    [Fact]
    public void ScoreShowsAfterElevenFrames()
    {
        // This sets 95 of the 100 pixels of the 10 by 10 texture to 1 and leaves 5 at 0.
        Array.Fill(keeper.crt.pixels, new(1), 0, 95);
        for (int i = 0; i < 11; i++)
            Frame();
        Assert.StartsWith("Score: 50", keeper.text.text);
    }
}
