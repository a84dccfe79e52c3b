// Stand-in for the Unity engine's Android bridge (AndroidJavaClass/AndroidJavaObject): calls do nothing and
// return defaults.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string methodName, params object[] args) { }
        public T GetStatic<T>(string fieldName) { return Default<T>(); }
        public void Dispose() { }
        // An object asked for is a blank one, so that calls on it do nothing too.
        static T Default<T>() { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default(T); }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
