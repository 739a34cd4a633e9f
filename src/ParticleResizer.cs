/*
 * Scales the start size of each child particle system by screen aspect over vBaseAspect. With a
 * 16:9 base on a 2:1 screen, size 1 becomes about 1.125.
 */
using UnityEngine;

public class ParticleResizer : MonoBehaviour
{
    private float fBaseRatio;
    private float fCurrentRatio;
    private bool bChangeSize = false;

    public Vector2 vBaseAspect = Vector2.zero;

    private void Start()
    {
        fBaseRatio = vBaseAspect.x / vBaseAspect.y;
        fCurrentRatio = (float)Screen.width / Screen.height;
        SettingParticleResize();
    }

    private void SettingParticleResize()
    {
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particles.Length; i++)
        {
            float baseSize = particles[i].startSize / fBaseRatio;
            particles[i].startSize = baseSize * fCurrentRatio;
            bChangeSize = true;
        }
    }

    private void Update()
    {
        // The flag is set only when a child particle system was found, so Update retries every
        // frame until one exists.
        if (bChangeSize)
            return;

        SettingParticleResize();
    }
}
