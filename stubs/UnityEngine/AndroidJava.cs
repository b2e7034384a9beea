// Stand-in for Unity's Java bridge: there is no phone here, so each call prints what was asked.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Engine.Log("Android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        /// <summary>
        /// An object answer is this object, as the intent's setters return the intent itself.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)(typeof(T) == typeof(string) ? className + "." + methodName : this);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(typeof(T) == typeof(string) ? (object)(className + "." + fieldName) : new AndroidJavaObject(className + "." + fieldName));
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return GetStatic<T>(methodName);
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
