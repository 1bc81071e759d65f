/*
 * Creates one shared T on the first Instance read and returns that same object on every later
 * read.
 */
namespace BloomProNS
{
    public abstract class Singleton<T> where T : class, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                    instance = new T();
                return instance;
            }
        }
    }
}
