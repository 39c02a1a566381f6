using UnityEngine;
using DG.Tweening;
using Physics = UnityEngine.Physics;
using Mathf = UnityEngine.Mathf;

public class PVPDebug : MonoBehaviour
{
    public Animation armAnim, bowAnim;
    private string idle = "idle", pull = "pull", shoot = "shoot";
    public Color color;
    public Renderer ringRenderer;
    private Tweener hitTween;

    private void Start()
    {
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.F1))
        {
            PlayAnimation(idle, 1);
        }

        else if (Input.GetKeyDown(KeyCode.F2))
        {
            PlayAnimation(pull, 1);
        }

        else if (Input.GetKeyDown(KeyCode.F3))
        {
            PlayAnimation(shoot, 1);
        }

        else if (Input.GetKeyDown(KeyCode.Space))
        {
            HitTargetColor();
        }
    }

    /// <summary>
    /// Speed is set on both clips before playing so the arm and bow run in step; the name must
    /// exist as a clip on both Animations.
    /// </summary>
    private void PlayAnimation(string name, float speed = 1f)
    {
        armAnim[name].speed = speed;
        bowAnim[name].speed = speed;
        armAnim.Play(name);
        bowAnim.Play(name);
    }

    private void HitTargetColor()
    {
        // Tweens the ring's _Color to the inspector colour over half a second, and SetLoops(-1)
        // restarts it from the start colour indefinitely; the tween of an earlier press is killed.
        if (hitTween != null)
        {
            hitTween.Kill();
        }
        hitTween = DOTween.To(new DG.Tweening.Core.DOGetter<Color>(() => ringRenderer.material.GetColor("_Color")),
            value => ringRenderer.material.SetColor("_Color", value),
            color,
            0.5f)
            .SetLoops(-1);
    }
}
