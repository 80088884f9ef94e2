namespace jalriNor.Cs
{
    /// <summary>
    /// A plain (non-Unity) singleton, made on first use of Instance.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T sInstance;

        public static T Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new T();
                }
                return sInstance;
            }
        }
    }
}
