/*
 * Serializable holder for the same vectors a Unity Bounds exposes.
 */
using System;
using UnityEngine;

[Serializable]
public class BoundsInfo
{
    public Vector3 extents;
    public Vector3 size;
    public Vector3 center;
    public Vector3 min;
    public Vector3 max;
}
