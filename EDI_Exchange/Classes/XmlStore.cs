using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// The exchange keeps its company and trading-partner records as XML lists in its data folder
    /// (Companies.xml, TradingPartners.xml).
    /// </summary>
    internal static class XmlStore
    {
        public static List<T> Load<T>(string fileName)
        {
            var path = Path.Combine(EdiExchange.DataFolder, fileName);
            if (!File.Exists(path))
                return new List<T>();
            using (var stream = File.OpenRead(path))
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
        }

        public static void Save<T>(string fileName, List<T> items)
        {
            Directory.CreateDirectory(EdiExchange.DataFolder);
            using (var stream = File.Create(Path.Combine(EdiExchange.DataFolder, fileName)))
                new XmlSerializer(typeof(List<T>)).Serialize(stream, items);
        }
    }
}
