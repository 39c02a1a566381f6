/*
 * Scores where a ray from startTrans toward endTtrans lands, by its distance from targetCenter.
 * Start appends the eleven ring colliders to ringList with X10 first, copies their world bounds
 * into boundsList, and builds a Center object whose marker children sit at the rings' extents.
 * Update casts the ray each frame and logs the hit collider, the point and a linear score.
 * OnDrawGizmos draws the last ray cast.
 */
using UnityEngine;
using System.Collections.Generic;

public class RingPointScore : MonoBehaviour
{
    public Transform startTrans, endTtrans, targetCenter;
    public MeshCollider ringX10, ring10, ring9, ring8, ring7, ring6, ring5, ring4, ring3, ring2, ring1;

    public List<MeshCollider> ringList;

    public List<Bounds> boundsList;

    public Ray ray;
    public RaycastHit hitInfo;

    void Start()
    {
        ringList.Add(ringX10); ringList.Add(ring10); ringList.Add(ring9);
        ringList.Add(ring8); ringList.Add(ring7); ringList.Add(ring6);
        ringList.Add(ring5); ringList.Add(ring4); ringList.Add(ring3);
        ringList.Add(ring2); ringList.Add(ring1);
        boundsList.Add(ringX10.bounds); boundsList.Add(ring10.bounds); boundsList.Add(ring9.bounds);
        boundsList.Add(ring8.bounds); boundsList.Add(ring7.bounds); boundsList.Add(ring6.bounds);
        boundsList.Add(ring5.bounds); boundsList.Add(ring4.bounds); boundsList.Add(ring3.bounds);
        boundsList.Add(ring2.bounds); boundsList.Add(ring1.bounds);

        var center = new GameObject("Center");
        center.transform.position = targetCenter.position;

        var x10 = new GameObject("X10") { transform = { parent = center.transform } }.transform;
        // The X10 marker is offset from Center by the innermost ring's full bounding extents.
        x10.localPosition = ringList[0].bounds.extents;

        // count runs from 10 down to 1 while i walks from ring10 to ring1, so the markers are
        // named 10_Y and 10_X through 1_Y and 1_X.
        int count = 10;
        for (int i = 1; i < ringList.Count; i++)
        {
            var yMarker = new GameObject(count + "_Y") { transform = { parent = center.transform } }.transform;
            yMarker.localPosition = new Vector3(0,
                ringList[i].bounds.extents.y, ringList[i].bounds.extents.z);
            var xMarker = new GameObject(count + "_X") { transform = { parent = center.transform } }.transform;
            xMarker.localPosition = new Vector3(ringList[i].bounds.extents.x,
                0, 0);
            count--;
        }
    }

    void Update()
    {
        ray = new Ray(startTrans.position, (endTtrans.position - startTrans.position).normalized);
        // Any collider at any range counts as a hit, not only the rings.
        if (Physics.Raycast(ray, out hitInfo, float.MaxValue))
        {
            // The length of the outermost ring's Y-Z extents is the radius that scores zero. With
            // a radius of 5, perScore is 200, so a hit 1 unit from targetCenter scores 800 and a
            // hit more than 5 units away scores below zero.
            int index = ringList.Count - 1;
            var point = new Vector3(0, ringList[index].bounds.extents.y, ringList[index].bounds.extents.z);
            float maxDis = point.magnitude;
            float hitDis = Vector3.Distance(targetCenter.position, hitInfo.point);
            float perScore = 1000 / maxDis;
            float score = 1000 - hitDis * perScore;
            Debug.LogFormat("collider name: {0}, hit point: {1}, radius: {2}, hitRadius: {3}, score: {4}",
                hitInfo.collider.name, hitInfo.point, maxDis, hitDis, score);
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.cyan;
        Gizmos.DrawRay(ray.origin, ray.direction * float.MaxValue);
    }
}
