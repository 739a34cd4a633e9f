/*
 * Covers the screen with a GUITexture showing texImage and fades its alpha, which is targetColor
 * (0.5) times the animation curve. Awake sets the fully covered level. Start then runs a coroutine
 * that fades it out over durationTime.
 */
using System.Collections;
using UnityEngine;

public class LobbyFadeIn : MonoBehaviour
{
    public Texture2D texImage;
    public AnimationCurve curve;

    private GUITexture fadeTex;
    private bool bFade = false;
    private float startTime = 0f;
    public float durationTime = 5f;
    private float targetColor = 0.5f;

    private void Awake()
    {
        fadeTex = gameObject.AddComponent<GUITexture>();
        fadeTex.texture = texImage;
        fadeTex.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
        BlackScreen();
    }

    private void Start()
    {
        SetFadeInOut(true, durationTime);
    }

    public void SetFadeInOut(bool flag, float dtime)
    {
        bFade = flag;
        startTime = 0f;
        durationTime = dtime;
        StartCoroutine(FadeTo());
    }

    private void BlackScreen()
    {
        Color color = fadeTex.color;
        color.a = targetColor * curve.Evaluate(1f);
        fadeTex.color = color;
    }

    private IEnumerator FadeTo()
    {
        while (true)
        {
            if (startTime < durationTime)
                startTime += Time.deltaTime;
            else
                startTime = durationTime;

            // index is elapsed time over duration, reversed when bFade is set. With 5 s and 2 s
            // elapsed, a fade reads curve(0.6) and alpha is 0.5 times that value.
            float index = startTime / durationTime;
            if (bFade)
                index = 1f - index;

            Color tempColor = fadeTex.color;
            tempColor.a = targetColor * curve.Evaluate(index);
            fadeTex.color = tempColor;

            // The coroutine stops once alpha drops to 0 when fading, or rises to 0.5 otherwise.
            if (bFade)
            {
                if (fadeTex.color.a <= 0f)
                    yield break;
            }
            else if (fadeTex.color.a >= 0.5f)
            {
                yield break;
            }

            yield return null;
        }
    }
}
