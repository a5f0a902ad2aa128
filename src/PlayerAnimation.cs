/*
 * Steps frameIndex through 0 to 15 while isPlaying, advancing one frame per IntervalsTime Update
 * calls and wrapping back to 0.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
    bool isPlaying;
    public int IntervalsTime;
    int frameIndex;

    private void Update()
    {
        if (isPlaying)
        {
            // With IntervalsTime 3, ticks run 1,2,3,1, so the index advances on every third
            // Update.
            if (tickCounter == 1)
            {
                frameIndex++;
                if (frameIndex > 15)
                {
                    ResetFrame();
                }

            }
            tickCounter++;
            if (tickCounter > IntervalsTime)
            {
                tickCounter = 1;
            }
        }
    }

    private void ResetFrame()
    {
        frameIndex = 0;

    }
    int tickCounter = 1;
}
