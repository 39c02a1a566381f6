/*
 * The confirm-or-cancel result and the callback type the write-off panel reports through.
 */
using UnityEngine;

public class RadioButtons
{
    public enum Result
    {
        CONFIRMED,
        CANCELED
    }

    public delegate void OnClickResult(Result result);
}
