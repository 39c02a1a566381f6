/*
 * Holds a view's name, an optional GameObject and a MonoBehaviour. The name is fixed at
 * construction, and the other two can be replaced through properties.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class Fishing3DView
    {
        public const String NAME = "Fishing3DView";

        protected String m_viewName;

        protected GameObject m_viewGameObject;

        protected MonoBehaviour m_viewMonoBehaviour;

        public Fishing3DView() : this(NAME, null) { }
        public Fishing3DView(String viewName) : this(viewName, null) { }
        public Fishing3DView(String viewName, GameObject viewGameObject)
        {
            // A null name falls back to NAME, so the stored name is never null.
            m_viewName = viewName == null ? NAME : viewName;
            m_viewGameObject = viewGameObject;
        }

        /// <summary>
        /// Virtual, so a subclass may report a name other than the stored one.
        /// </summary>
        public virtual string ViewName { get { return m_viewName; } }

        public GameObject ViewGameObject
        {
            get { return m_viewGameObject; }
            set { m_viewGameObject = value; }
        }

        /// <summary>
        /// No constructor sets this field, so it stays null until a caller assigns it.
        /// </summary>
        public MonoBehaviour ViewMonoBehaviour
        {
            get { return m_viewMonoBehaviour; }
            set { m_viewMonoBehaviour = value; }
        }
        public void InitializeViewComponent() { }

        public void Show()
        {
        }
        
        public void Hide()
        {
        }
    }
}
