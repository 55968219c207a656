// Stand-in for the Unity engine: AndroidJavaObject and AndroidJavaClass, the bridge to Java on
// Android. The platform is never Android here, so they are never reached.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public T Get<T>(string fieldName)
        {
            throw new NotSupportedException("no Java off Android");
        }

        public T GetStatic<T>(string fieldName)
        {
            throw new NotSupportedException("no Java off Android");
        }

        public void CallStatic(string methodName, params object[] args)
        {
            throw new NotSupportedException("no Java off Android");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            throw new NotSupportedException("no Java off Android");
        }
    }
}
