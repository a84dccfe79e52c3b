/*
 * Sends events from Unity to Java code on Android. The static fields bind a Java class and read
 * one of its static object fields when this class is first used. Each Send method reads that
 * static field again before calling a Java method on it. Calls therefore reach the current object
 * even if the Java side has replaced it.
 */
using UnityEngine;
using Battle2;
using Strings;

namespace AndroidBridge
{
    public class AndroidPlatform
    {

        private static AndroidJavaClass mClass = new AndroidJavaClass(EncodedStringCache.GetString0());
        private static AndroidJavaObject mObj = mClass.GetStatic<AndroidJavaObject>(EncodedStringCache.GetString1());

        public static void SendNoArgEvent()
        {
            mObj = mClass.GetStatic<AndroidJavaObject>(EncodedStringCache.GetString1());
            mObj.Call(EncodedStringCache.GetString319(), new object[] { });
        }

        public static void SendSecondNoArgEvent()
        {
            mObj = mClass.GetStatic<AndroidJavaObject>(EncodedStringCache.GetString1());
            mObj.Call(EncodedStringCache.GetString320(), new object[] { });
        }
        
        public static void SendEventWithData(string text, int num)
        {
            mObj = mClass.GetStatic<AndroidJavaObject>(EncodedStringCache.GetString1());
            // Java receives both arguments as strings, so num 5 arrives as "5".
            mObj.Call(EncodedStringCache.GetString321(), new object[] { text, num.ToString() });
        }

        public static void SendEventWithCode(int num)
        {
            mObj = mClass.GetStatic<AndroidJavaObject>(EncodedStringCache.GetString1());
            mObj.Call(EncodedStringCache.GetString322(), new object[] { num.ToString() });
        }
    }
}
