/*
 * Limits the types a project file may create while it is being read. BindToType resolves the name
 * it is given and hands the type to IsProjectType, which walks into array elements and generic
 * arguments, so a type passes only if every part of it passes.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// プロジェクトファイルを読む時に、型を限定するバインダー
    /// A project file holds the program's own data classes, the framework's plain values and
    /// generic collections, and System.Drawing's value types (colours, points); any other type is refused
    /// with a SerializationException before it is created.
    /// </summary>
    public sealed class ProjectFileBinder : SerializationBinder
    {
        /// <summary>
        /// Each assembly is found through one type it contains, and any type from these assemblies
        /// is accepted.
        /// </summary>
        private static readonly System.Reflection.Assembly[] ProjectAssemblies =
        {
            typeof(DataManager).Assembly,
            typeof(SharpMap.Geometries.Point).Assembly,
            typeof(RenvoZa.ObjectId<>).Assembly,
            typeof(RenvoZa.Drawing.Geo.Vector).Assembly,
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // A name that cannot be resolved gives null and is refused like a disallowed type.
            var type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsProjectType(type))
            {
                throw new SerializationException("プロジェクトファイルに読めない型があります: " + typeName);
            }
            return type;
        }

        private static bool IsProjectType(Type type)
        {
            if (type.IsArray)
            {
                return IsProjectType(type.GetElementType());
            }
            // For example, List<Color> passes, but Dictionary<string, Action> fails because Action
            // is a delegate.
            if (type.IsGenericType && !type.GetGenericArguments().All(IsProjectType))
            {
                return false;
            }
            // This check comes before the assembly checks, so delegates from the listed assemblies
            // are refused too.
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                return false;
            }
            if (type.Assembly == typeof(object).Assembly)
            {
                // Value types pass only from the System namespace itself, not from its
                // sub-namespaces.
                return type == typeof(string) || (type.IsValueType && type.Namespace == "System") || type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections.ObjectModel";
            }
            if (type.Assembly == typeof(System.Drawing.Color).Assembly)
            {
                return type.IsValueType;
            }
            return ProjectAssemblies.Contains(type.Assembly);
        }
    }
}
