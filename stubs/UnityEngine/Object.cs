// Stand-in for the Unity engine: Object and Component, the bases of what lives in a scene.
namespace UnityEngine
{
    public class Object
    {
        internal bool isDestroyed;

        public string name { get; set; }

        /// <summary>
        /// Destroying a GameObject destroys its components; a destroyed MonoBehaviour is no longer
        /// updated.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.isDestroyed = true;
            if (obj is GameObject)
            {
                foreach (Component component in ((GameObject)obj).components)
                {
                    component.isDestroyed = true;
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }
}
