/*
 * Forwards Unity lifecycle, physics and visibility messages to functions of a Lua table bound to a
 * GameObject. Add attaches or reuses the component, releases any previously bound table, looks up
 * each handler by name once, caches the handles, and then runs the Lua Awake. Each forwarded call
 * passes the table as its first argument, so the Lua code receives it as self. A handler missing
 * from the table leaves its field null, and that message is ignored. OnDestroy disposes the cached
 * handles and the table, and Add also calls it when a table is rebound.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Lua MonoBehaviour内组件
    /// </summary>
    public class LuaMonoBehaviour : MonoBehaviour
    {
        /// <summary>
        /// The bound table. Null means nothing is bound, which Add checks to decide whether old
        /// handles need releasing.
        /// </summary>
        private LuaTable luaTable;
        /// <summary>
        /// These handles are cached once by Add and disposed in OnDestroy. Each is null when the
        /// table has no function of that name.
        /// </summary>
        private LuaFunction luaAwake;
        private LuaFunction luaStart;
        private LuaFunction luaOnEnable;
        private LuaFunction luaOnCollisionEnter;
        private LuaFunction luaOnCollisionExit;
        private LuaFunction luaOnCollisionStay;
        private LuaFunction luaOnTriggerEnter;
        private LuaFunction luaOnTriggerExit;
        private LuaFunction luaOnTriggerStay;
        private LuaFunction luaOnBecameVisible;
        private LuaFunction luaOnBecameInvisible;
        private LuaFunction luaOnApplicationFocus;
        private LuaFunction luaOnDisable;

        public static void Add(GameObject go, LuaTable tableObject)
        {
            // Reusing an existing component means repeated Add calls on one GameObject share a
            // single bridge. Unity's overloaded null test also treats a destroyed component as
            // absent.
            LuaMonoBehaviour selfBehaviour = go.GetComponent<LuaMonoBehaviour>();
            if (!selfBehaviour)
            {
                selfBehaviour = go.AddComponent<LuaMonoBehaviour>();
            }
            // A table bound by an earlier Add is released with its handlers before the new one
            // takes its place.
            if (selfBehaviour.luaTable != null)
            {
                selfBehaviour.OnDestroy();
            }
            selfBehaviour.luaTable = tableObject;
            // GetLuaFunction returns null for absent names, and every forwarder below checks for
            // null before calling.
            selfBehaviour.luaAwake = selfBehaviour.luaTable.GetLuaFunction("Awake");
            selfBehaviour.luaOnEnable = selfBehaviour.luaTable.GetLuaFunction("OnEnable");
            selfBehaviour.luaStart = selfBehaviour.luaTable.GetLuaFunction("Start");
            selfBehaviour.luaOnCollisionEnter = selfBehaviour.luaTable.GetLuaFunction("OnCollisionEnter");
            selfBehaviour.luaOnCollisionExit = selfBehaviour.luaTable.GetLuaFunction("OnCollisionExit");
            selfBehaviour.luaOnCollisionStay = selfBehaviour.luaTable.GetLuaFunction("OnCollisionStay");
            selfBehaviour.luaOnTriggerEnter = selfBehaviour.luaTable.GetLuaFunction("OnTriggerEnter");
            selfBehaviour.luaOnTriggerExit = selfBehaviour.luaTable.GetLuaFunction("OnTriggerExit");
            selfBehaviour.luaOnTriggerStay = selfBehaviour.luaTable.GetLuaFunction("OnTriggerStay");
            selfBehaviour.luaOnBecameVisible = selfBehaviour.luaTable.GetLuaFunction("OnBecameVisible");
            selfBehaviour.luaOnBecameInvisible = selfBehaviour.luaTable.GetLuaFunction("OnBecameInvisible");
            selfBehaviour.luaOnApplicationFocus = selfBehaviour.luaTable.GetLuaFunction("OnApplicationFocus");
            selfBehaviour.luaOnDisable = selfBehaviour.luaTable.GetLuaFunction("OnDisable");
            // The component's own Unity Awake already ran inside AddComponent before any table was
            // bound, so the Lua Awake is invoked here with the table and the GameObject. Unity
            // also runs OnEnable within AddComponent on an active object, so that first enable
            // happens before luaOnEnable is assigned. Start runs later and is forwarded.
            selfBehaviour.CallAwake();
        }

        private void CallAwake()
        {
            if (luaAwake != null)
            {
                luaAwake.Call(luaTable, this.gameObject);
            }
        }

        void OnEnable()
        {
            if (luaOnEnable != null)
            {
                luaOnEnable.Call(luaTable);
            }
        }

        void Start()
        {
            if (luaStart != null)
            {
                luaStart.Call(luaTable);
            }
        }

        void OnCollisionEnter(Collision collision)
        {
            if (luaOnCollisionEnter != null)
            {
                // Unity's Collision object reaches Lua as the second argument, after the table.
                luaOnCollisionEnter.Call(luaTable, collision);
            }
        }

        void OnCollisionExit(Collision collision)
        {
            if (luaOnCollisionExit != null)
            {
                luaOnCollisionExit.Call(luaTable, collision);
            }
        }

        void OnCollisionStay(Collision collision)
        {
            if (luaOnCollisionStay != null)
            {
                luaOnCollisionStay.Call(luaTable, collision);
            }
        }

        void OnTriggerEnter(Collider collider)
        {
            if (luaOnTriggerEnter != null)
            {
                luaOnTriggerEnter.Call(luaTable, collider);
            }
        }

        void OnTriggerExit(Collider collider)
        {
            if (luaOnTriggerExit != null)
            {
                luaOnTriggerExit.Call(luaTable, collider);
            }
        }

        void OnTriggerStay(Collider collider)
        {
            if (luaOnTriggerStay != null)
            {
                luaOnTriggerStay.Call(luaTable, collider);
            }
        }

        void OnBecameVisible()
        {
            if (luaOnBecameVisible != null)
            {
                luaOnBecameVisible.Call(luaTable);
            }
        }

        void OnBecameInvisible()
        {
            if (luaOnBecameInvisible != null)
            {
                luaOnBecameInvisible.Call(luaTable);
            }
        }

        private void OnApplicationFocus(bool focusStatus)
        {
            if (luaOnApplicationFocus != null)
            {
                luaOnApplicationFocus.Call(luaTable, focusStatus);
            }
        }

        void OnDisable()
        {
            if (luaOnDisable != null)
            {
                luaOnDisable.Call(luaTable);
            }
        }

        void OnDestroy()
        {
            // Releases every cached handle and then the table. The function fields still hold
            // their disposed references afterwards, but Add reassigns all of them after calling
            // this, and only luaTable is cleared.
            if (luaAwake != null)
            {
                luaAwake.Dispose();
            }
            if (luaOnEnable != null)
            {
                luaOnEnable.Dispose();
            }
            if (luaStart != null)
            {
                luaStart.Dispose();
            }
            if (luaOnCollisionEnter != null)
            {
                luaOnCollisionEnter.Dispose();
            }
            if (luaOnCollisionExit != null)
            {
                luaOnCollisionExit.Dispose();
            }
            if (luaOnCollisionStay != null)
            {
                luaOnCollisionStay.Dispose();
            }
            if (luaOnTriggerEnter != null)
            {
                luaOnTriggerEnter.Dispose();
            }
            if (luaOnTriggerExit != null)
            {
                luaOnTriggerExit.Dispose();
            }
            if (luaOnTriggerStay != null)
            {
                luaOnTriggerStay.Dispose();
            }
            if (luaOnBecameVisible != null)
            {
                luaOnBecameVisible.Dispose();
            }
            if (luaOnBecameInvisible != null)
            {
                luaOnBecameInvisible.Dispose();
            }
            if (luaOnApplicationFocus != null)
            {
                luaOnApplicationFocus.Dispose();
            }
            if (luaOnDisable != null)
            {
                luaOnDisable.Dispose();
            }
            if (luaTable != null)
            {
                luaTable.Dispose();
            }
            // Clearing the table marks the component as unbound for the next Add.
            luaTable = null;
        }
    }
}
