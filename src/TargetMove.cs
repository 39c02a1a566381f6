/*
 * Moves this object at constant speed from startPos to endPos when Space is pressed or Move is run
 * from the context menu, restarting from startPos each time.
 */
using UnityEngine;
using DG.Tweening;

public class TargetMove : MonoBehaviour {

    public Vector3 startPos;

    public Vector3 endPos;

    public float time;

    public float speed = 1; //速度
    public float distance; //距离


    private Tweener tweener; //动画补间器

    //初始化
    void Start() {

    }
    //监听

    void Update() {

        if (Input.GetKeyDown(KeyCode.Space)) Move();

    }

    //移动
    [ContextMenu("Move")]
    void Move() {

        // Stops the previous tween so it no longer drives the position after the reset below.
        if (tweener != null) tweener.Kill(); //判断补间器是否存在，如是则将其杀掉

        //重置目标位置
        this.transform.localPosition = startPos;


        //根据距离和速度计算所需时间
        distance = Vector3.Distance(startPos, endPos);
        // For example, a distance of 10 at speed 2 gives 5 seconds; a speed of zero makes time
        // infinite, or NaN if the two points coincide.
        time = distance / speed;

        //让目标从当前位置匀速移动到目标点，并保存其补间器到临时变量
        tweener = this.transform.DOLocalMove(endPos, time).SetEase(Ease.Linear);

    }

}
