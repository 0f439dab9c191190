using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RegCsharp
{
    public class Serializer
    {
        private string filename;
        private BinaryFormatter formatter = new BinaryFormatter();

        public Serializer() {}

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
            ArrayList arrayList;
            using (Stream stream = File.OpenRead(filename))
            {
                arrayList = (ArrayList)formatter.Deserialize(stream);
            }
            return arrayList;
        }
    }
}
