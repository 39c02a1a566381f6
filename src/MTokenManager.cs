/*
 * Keeps a pool of components of type Type so objects are reused instead of created for each spawn.
 * The constructor either fills the pool from a given object or from a prefab loaded out of
 * Resources. Add revives the first entry whose Exists is false and only grows the pool when it was
 * built with no fixed count. ForEachExist drives Vanish and Count, which act only on entries that
 * exist.
 */
using System.Collections.Generic;
using UnityEngine;

public class MTokenManager<Type> where Type : MTokenUtils
{
	/// <summary>
	/// Callback run for each existing entry by ForEachExist.
	/// </summary>
	public delegate void FuncT(Type t);

	private GameObject _parentobject;
	private GameObject _prefabobject;
	private string _prefabname;
	private int _prefabcounts;
	private bool _localresource;

	private List<Type> _pool;

	/// <summary>
	/// With a count above zero the pool is filled now and later never grows; with zero it starts
	/// empty and grows inside Add.
	/// </summary>
	public MTokenManager(GameObject parentObject, GameObject prefabObject, string prefabName, int prefabCounts = 0, bool localResource = false)
	{
		_parentobject = parentObject;
		_prefabname = prefabName;
		_prefabcounts = prefabCounts;
		_localresource = localResource;
		_pool = new List<Type>();
		if (!_localresource)
		{
			_prefabobject = prefabObject;
			if (_parentobject != null && _prefabobject != null && _prefabcounts > 0)
			{
				for (int i = 0; i < _prefabcounts; ++i)
				{
					GameObject go = null;
					// The given object itself becomes entry 0, and the rest are copies of it added
					// under the parent.
					if (i == 0)
						go = _prefabobject;
					else
						go = NGUITools.AddChild(_parentobject, _prefabobject);
					go.transform.SetParent(_parentobject.transform);
					go.transform.localScale = Vector3.one;
					go.transform.localPosition = Vector3.zero;
					// Entries are named the prefab name plus index, e.g. "Bullet0", "Bullet1".
					go.name = _prefabname + i;
					var utils = go.GetComponent<Type>();
					utils.VanishCannotOverride();
					_pool.Add(utils);
				}
			}
		}
		else
		{
			// In resource mode the prefabObject argument is ignored and the prefab is loaded from
			// Resources/Prefabs by name.
			_prefabobject = Resources.Load("Prefabs/" + _prefabname) as GameObject;
			if (_prefabobject == null)
			{
				Debug.LogError("[MagicSDK]Not found prefab. name=" + _prefabname);
			}
			if (_prefabcounts > 0)
			{
				for (int i = 0; i < _prefabcounts; ++i)
				{
					GameObject go = GameObject.Instantiate(_prefabobject, new Vector3(), Quaternion.identity) as GameObject;
					if (go != null && _parentobject != null)
					{
						go.transform.SetParent(_parentobject.transform);
						go.transform.localPosition = Vector3.zero;
						go.transform.localScale = Vector3.one;
					}
					var utils = go.GetComponent<Type>();
					utils.VanishCannotOverride();
					_pool.Add(utils);
				}
			}
		}
	}
	
	/// <summary>
	/// Resets a pooled entry for reuse; velocity is set only when it has a rigid body, and the
	/// angle always starts at 0.
	/// </summary>
	private Type _Recycle(Type obj, float x, float y, float direction, float speed)
	{
		obj.Revive();
		obj.SetPosition(x, y);
		if (obj.RigidBody != null)
		{
			obj.SetVelocity(direction, speed);
		}
		obj.ParentObj = _parentobject;
		obj.Angle = 0.0f;
		return obj;
	}
	
	public Type Add(float x = 0.0f, float y = 0.0f, float direction = 0.0f, float speed = 0.0f)
	{
		// The first entry whose Exists is false is reused, so pool order decides which object
		// comes back.
		foreach (Type p in _pool)
		{
			if (!p.Exists)
			{
				return _Recycle(p, x, y, direction, speed);
			}
		}
		if (_prefabcounts == 0)
		{
			if (!_localresource)
			{
			GameObject go = GameObject.Instantiate(_prefabobject);
			// Without a parent the copy is neither added to the pool nor returned.
			if (go != null && _parentobject != null)
			{
				Transform transform = go.transform;
				transform.parent = _parentobject.transform;
				transform.localPosition = Vector3.zero;
				transform.localRotation = Quaternion.identity;
				transform.localScale = Vector3.one;
				Type p = go.GetComponent<Type>();
				_pool.Add(p);
				return _Recycle(p, x, y, direction, speed);
			}
			}
			else
			{
				GameObject go = GameObject.Instantiate(_prefabobject, new Vector3(), Quaternion.identity) as GameObject;
				go.transform.SetParent(_parentobject.transform);
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = Vector3.zero;
				Type utils = go.GetComponent<Type>();
				_pool.Add(utils);
				return _Recycle(utils, x, y, direction, speed);
			}
		}
		// Reached when a fixed-size pool is full or a copy had no parent; callers get null.
		return default(Type);
	}

	public void ForEachExist(FuncT func)
	{
		foreach (Type p in _pool)
		{
			if (p.Exists)
			{
				func(p);
			}
		}
	}

	public void Vanish()
	{
		ForEachExist(delegate (Type p)
		{
			p.Vanish();
		});
	}

	public int Count()
	{
		int ret = 0;
		// Counts entries whose Exists is true, not the pool size.
		ForEachExist(delegate (Type p)
		{
			++ret;
		});
		return ret;
	}

	/// <summary>
	/// Removes the entry from the pool for good, so it is never reused.
	/// </summary>
	public void ObjectDestroy(Type obj)
	{
		obj.DestroyObj();
		_pool.Remove(obj);
	}
}
