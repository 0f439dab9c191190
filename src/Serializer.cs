/*
 * Saves and loads a diagram as one ArrayList in BinaryFormatter's format, at the file name given
 * to the constructor. The formatter carries a DiagramBinder, so each type name read from a file is
 * resolved and checked against a fixed list before deserialization goes on. A failed check ends
 * LoadFromFile with a SerializationException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Numerics;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace RegCsharp
{
    public class Serializer
    {
        private string filename;
        private BinaryFormatter formatter = new BinaryFormatter { Binder = new DiagramBinder() };

        public Serializer() {}

        /// <summary>
        /// The parameterless constructor leaves filename null, so SaveToFile and LoadFromFile need
        /// an instance made with this one.
        /// </summary>
        public Serializer(string filename)
        {
            this.filename = filename;
        }

        public void SaveToFile(ArrayList objectToSerialize) 
        {
            using (Stream stream = File.OpenWrite(filename))
            {
                formatter.Serialize(stream, objectToSerialize);
            }
        }

        public ArrayList LoadFromFile()
        {
            using (Stream stream = File.OpenRead(filename))
            {
                return (ArrayList)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// A diagram file holds the program's own shapes and the framework types they keep;
        /// any other type in a file is refused before it is made.
        /// </summary>
        private sealed class DiagramBinder : SerializationBinder
        {
            public override System.Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType yields null for a name it cannot resolve, and that is refused like
                // a disallowed type.
                System.Type type = System.Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !Allowed(type))
                    throw new SerializationException("Type " + typeName + " is not part of a diagram.");
                return type;
            }

            private static bool Allowed(System.Type type)
            {
                // Arrays and List<T> are judged by their element type, e.g. List<int[]> passes via
                // int; any other generic, such as a Dictionary, is refused.
                if (type.IsArray) return Allowed(type.GetElementType());
                if (type.IsGenericType)
                    return type.GetGenericTypeDefinition() == typeof(List<>) && Allowed(type.GetGenericArguments()[0]);
                return type.Assembly == typeof(Serializer).Assembly || type.IsPrimitive || type == typeof(string)
                    || type == typeof(ArrayList) || type == typeof(Point) || type == typeof(Rectangle) || type == typeof(Complex);
            }
        }
    }
}
