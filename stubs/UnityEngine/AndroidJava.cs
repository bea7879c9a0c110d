// Stand-in for the Unity engine's API, written from this project's callers: the bridge to Java
// classes, which here reaches the stand-in activity in stubs/Android instead of a Java VM.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) => MainActivity.Receive(methodName, args);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) => this.className = className;

        /// <summary>UnityPlayer.currentActivity: the activity, or null when the host has none.</summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (className != "com.unity3d.player.UnityPlayer" || fieldName != "currentActivity")
                throw new MissingFieldException(className, fieldName);
            return MainActivity.Present ? (FieldType)(object)new AndroidJavaObject() : default;
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            if (className != MainActivity.ClassName) throw new MissingMethodException(className, methodName);
            return (ReturnType)MainActivity.Receive(methodName, args);
        }
    }
}
