using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// MonoBehaviour Extensions with C-sharpy implementation
/// </summary>
public static class MonoBehaviorExt
{
    /// <summary>
    /// Enables you to get the value in StartCoroutine! Use: yield return StartCoroutine<int>(...)
    /// </summary>
    public static Coroutine<T> StartCoroutine<T>(this MonoBehaviour obj, IEnumerator coroutine)
    {
        Coroutine<T> task = new Coroutine<T>();
        // Unity runs the wrapper, so yielding task.coroutine waits until the wrapper stops.
        task.coroutine = obj.StartCoroutine(task.InternalRoutine(coroutine));
        return task;
    }

    /// <summary>
    /// Returns the component of type T, adding it when it is missing.
    /// </summary>
    public static T GetOrAddComponent<T>(this Transform child) where T : Component
    {
        T result = child.GetComponent<T>();
        if (result == null)
            result = child.gameObject.AddComponent<T>();
        return result;
    }
}

/// <summary>
/// 协程任务类型
/// </summary>
public class Coroutine<T>
{
    private T returnVal;
    private Exception e;
    public Coroutine coroutine;

    /// <summary>
    /// Returns the value that yield returned in the Coroutine. Or throws Exception if there was any during execution of the coroutine.
    /// </summary>
    public T Value
    {
        get
        {
            if (e != null)
            {
                throw e;
            }

            return this.returnVal;
        }
    }

    /// <summary>
    /// Steps the inner routine by hand so an exception can be stored and rethrown from Value.
    /// </summary>
    public System.Collections.IEnumerator InternalRoutine(IEnumerator coroutine)
    {
        while (true)
        {
            // Try and move to next loop.
            try
            {
                if (!coroutine.MoveNext())
                {
                    // Stop if this has nothing left in it
                    yield break;
                }
            }
            catch (Exception ex)
            {
                e = ex;
                yield break;
            }

            object value = coroutine.Current;
            // Only an exact type match ends the routine; a subclass of T or a null passes through
            // as a normal yield. If no T is ever yielded, Value stays default(T).
            if (value != null && value.GetType() == typeof(T))
            {
                this.returnVal = (T) value;
                yield break;
            }

            // Return out the next value
            yield return coroutine.Current;
        }
    }
}
