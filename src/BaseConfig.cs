using System;
using System.IO;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>
    /// The program's one instance of T, read from the JSON file named after T beside the program where there is one.
    /// </summary>
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = Load();

        private static T Load()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(file)) : new T();
        }
    }
}
