// Stand-in for Unity's AndroidJavaObject: a Java object of the device; each native call is printed.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("[native] " + className + "." + fieldName);
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("[native] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public void Dispose()
        {
        }
    }
}
