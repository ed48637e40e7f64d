/*
 * Reflection helpers that look up a type by its name with Type.GetType and then call a method, set
 * or read a property, or create an instance. Each call looks the type up again. A name that cannot
 * be resolved makes Type.GetType return null, and the next member access then throws.
 */
namespace ZENDADOR.Client.Extensions
{
    using System;
    using System.Reflection;

    class ReflectionManager
    {
        /// <summary>
        /// Pass a null target for a static method. input must match inputTypes in count and order.
        /// </summary>
        public static object ExecuteReflectedMethod(string typeName, string methodName, BindingFlags flags, Type[] inputTypes, object[] input, object target = null)
        {
            Type t = Type.GetType(typeName);
            MethodInfo mi = t.GetMethod(methodName, inputTypes);
            return mi.Invoke(target, input);
        }

        public static void SetPoperty(string typeName, string propertyName, BindingFlags flags, object target, object value)
        {
            Type t = Type.GetType(typeName);
            PropertyInfo pi = t.GetProperty(propertyName, flags);
            pi.SetValue(target, value, null);
        }

        public static object CreateInstance(string typeName)
        {
            Type t = Type.GetType(typeName);
            // Activator.CreateInstance(Type) needs a parameterless constructor and throws when the
            // type has none.
            return Activator.CreateInstance(t);
        }

        public static object GetProperty(string typeName, string propertyName, BindingFlags flags, object target = null)
        {
            Type t = Type.GetType(typeName);
            PropertyInfo pi = t.GetProperty(propertyName, flags);
            return pi.GetValue(target, null);
        }
    }
}
