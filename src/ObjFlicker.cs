/*
 * Makes a target blink by switching the alpha of all its SpriteRenderers between 0 and 1 on a
 * fixed interval. OnStartShow records the target and starts the timer. Update then toggles
 * visibility each time more than flickerInterval seconds have passed. EndShow restores full alpha
 * and removes this component.
 */
using UnityEngine;
using Random = UnityEngine.Random;

//闪烁特效
public class ObjFlicker : ShowEffectBase
{
     private float flickerInterval = 0.2f;
     /// <summary>
     /// Starts at 1, so the first toggle flips it to -1 and hides the sprites, and each toggle
     /// after that alternates.
     /// </summary>
     private int flickerSign = 1;

     private void SetSpriteAlpha(GameObject target, bool visible)
    {
        float alpha = 0;
        if (visible)
            alpha = 1;
        else
            alpha = 0;
        // Passing true includes inactive children, so sprites that are disabled now still get the
        // new alpha.
        var spriteRenderers = target.GetComponentsInChildren<SpriteRenderer>(true);
        foreach (var spriteRenderer in spriteRenderers)
        {
            // Only alpha changes; the existing red, green and blue values are kept.
            spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, alpha);                   
        }
    }

     GameObject currentTarget; /// 特效作用的目标      
     float lastToggleTime; /// 计时   
     bool isRunning;  /// 是否已运行标识

    void ToggleFlicker()
    {
        flickerSign = flickerSign * (-1);
        if (flickerSign == -1)
            SetSpriteAlpha(currentTarget, false);
        else
            SetSpriteAlpha(currentTarget, true);
    }

    void Update()
    {
        // Strictly greater than: with a 0.2 second interval, a frame arriving exactly 0.2 seconds
        // later waits for the next frame.
        if (isRunning && Time.time - lastToggleTime > flickerInterval)
        {
            lastToggleTime = Time.time;
            ToggleFlicker();
        }
    }

    public override void EndShow()
    {
        base.EndShow();
        // Full alpha is set before removal so the target is not left hidden if the stop lands on a
        // hidden phase.
        SetSpriteAlpha(currentTarget, true);
        Destroy(GetComponent<ObjFlicker>());
    }

    public override void OnStartShow(GameObject target)
    {
        base.OnStartShow(target);
        // 记录下当前播放的目标为特效对象   
        currentTarget = target;
        // 启动状态  
        isRunning = true;
        // 获取当前时间   
        lastToggleTime = Time.time;
    }
}
