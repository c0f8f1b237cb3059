/*
 * Scores coverage after each frame: copies the custom render texture to rt, reads it back to the
 * CPU and counts pixels whose red channel exceeds 0.01.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreKeeper : MonoBehaviour
{
    Texture2D input;
    public CustomRenderTexture crt;
    public RenderTexture rt;
    public Text text;
    public float score;
    float frames;
    // Start is called before the first frame update
    void Start()
    {
        input = new Texture2D(crt.width, crt.height);
        frames = 0;
    }

    void LateUpdate()
    {
        frames++;
        Graphics.Blit(crt, rt);
        RenderTexture.active = rt;
        input.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
        input.Apply();
        score = 0;
        Color[] data = input.GetPixels();
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i].r > 0.01)
                score++;
        }
        score /= (rt.width*rt.height);
        // Only coverage above 90% counts, scaled to 0–100: 95% coverage gives 0.05 × 1000 = 50.
        score = Mathf.Clamp(score - 0.9f, 0, 1)*1000;
        // The label is written only after the first ten frames.
        if (frames > 10)
            text.text = "Score: " + score.ToString() + "%";
    }
}
