using UnityEngine;

public class y_shake : MonoBehaviour
{
    public float startTime = 1f;
    public Vector3 directionStrength = new Vector3(0f, 1f, 0f);
    public float Speed = 1f;
    public AnimationCurve curve = new AnimationCurve(
        new Keyframe(0f, 0.0f),
        new Keyframe(0.13f, 0.40f),
        new Keyframe(0.33f, -0.33f),
        new Keyframe(0.50f, 0.17f),
        new Keyframe(0.71f, -0.12f),
        new Keyframe(1f, 0.0f)
    );


    float nowTime;
    float lastTime;

    void FixedUpdate()
    {
        // Subtracting the last offset recovers the unshaken position, so each step replaces the
        // offset instead of adding to it.
        direction = transform.position - beginPos;
        if (lastTime != 0)
        {
            // Time counts from the last warm-up step minus disTime. With startTime 1, it stays
            // negative for about one more second, giving the first key's 0, and once past 1 it
            // gives the last key's 0.
            beginPos = new Vector3(curve.Evaluate((Time.time - lastTime - disTime) * Speed) * directionStrength.x, curve.Evaluate((Time.time - lastTime - disTime) * Speed) * directionStrength.y, curve.Evaluate((Time.time - lastTime - disTime) * Speed) * directionStrength.z);
        }
        // While warming up, lastTime follows the clock and the position is left alone.
        if (disTime < startTime)
        {
            lastTime = Time.time;
            disTime += Time.deltaTime;
        }
        else
        {
            transform.position = beginPos + direction;
        }
    }
    float disTime;
    Vector3 direction;
    Vector3 beginPos;
}
