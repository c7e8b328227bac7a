using System;
using System.Runtime.Serialization;

namespace DbImportExport
{
    /// <summary>
    /// Binds the types named in a footer read from a file. Only this library's own types, plain
    /// values and the generic collections that hold them are created; any other type is refused.
    /// </summary>
    public class CompoundFileFooterBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (null == type || !IsAllowed(type))
                throw new SerializationException("Type not allowed in a compound file footer: " + typeName);
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            if (type.Assembly == typeof(CompoundFileFooter).Assembly || type.IsPrimitive || type == typeof(string)
                || type == typeof(DateTime) || type == typeof(object))
                return true;
            // List, Dictionary, their pairs and comparers, of allowed types
            return type.IsGenericType && type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic"
                && Array.TrueForAll(type.GetGenericArguments(), IsAllowed);
        }
    }
}
