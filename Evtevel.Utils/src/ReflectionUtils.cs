/*
 * Copies objects and fills in missing values through reflection over the properties that
 * GetRuntimeProperties reports for T. DeepCopyList calls DeepCopyObject once per item, and
 * SetNullAttributes fills gaps in one object from another.
 */
using Cirrious.CrossCore.IoC;
using System.Net.Http;
using System.Collections.Generic;
using System.Reflection;

namespace Evtevel.Utils
{
    public class ReflectionUtils
    {
        public ReflectionUtils()
        {

        }

        /// <summary>
        /// Properties come from typeof(T), not obj's run-time type. Each value is assigned to the
        /// fresh T as is, so a reference-typed property ends up pointing at the same instance in
        /// both objects.
        /// </summary>
        public static T DeepCopyObject<T>(T obj) where T : class, new()
        {
            var newObj = new T();
            foreach(PropertyInfo prop in typeof(T).GetRuntimeProperties())
            {
                // Read-only properties are skipped and keep whatever the parameterless constructor
                // set.
                if (!prop.CanWrite)
                    continue;
                string propName = prop.Name;
                object propValue = prop.GetValue(obj);
                prop.SetValue(newObj, propValue);
            }
            return newObj;
        }

        /// <summary>
        /// The copies keep the list's order, and a null list throws when the loop starts.
        /// </summary>
        public static List<T> DeepCopyList<T>(List<T> list) where T: class, new ()
        {
            var newList = new List<T>();
            foreach(var item in list)
            {
                newList.Add(DeepCopyObject(item));
            }

            return newList;
        }

        /// <summary>
        /// Fills each writable property of target that is null with the same property of
        /// defaults; properties that hold a value are kept. Nothing happens when either is null.
        /// </summary>
        public static void SetNullAttributes<T>(T target, T defaults) where T : class
        {
            if (target == null || defaults == null)
                return;
            foreach (PropertyInfo prop in typeof(T).GetRuntimeProperties())
            {
                // Indexers are skipped because GetValue without index arguments throws for them.
                if (!prop.CanRead || !prop.CanWrite || prop.GetIndexParameters().Length > 0)
                    continue;
                // Value-type properties read back boxed and are never null, so an int 0 in target
                // is kept.
                if (prop.GetValue(target) == null)
                {
                    prop.SetValue(target, prop.GetValue(defaults));
                }
            }
        }
    }
}
