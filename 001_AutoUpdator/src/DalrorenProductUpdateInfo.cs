/*
 * Holds a product's name, path, original, latest and previous-to-latest version strings, and last
 * update time, and reads or writes them as XML through XmlSerializer. Save writes the same type
 * that Load reads, so a saved file loads back into an equal set of properties.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace AutoUpdator
{
    [Serializable]
    public class DalrorenProductUpdateInfo
    {
        /// <summary>
        /// These initial values remain for any element missing from the XML, because XmlSerializer
        /// builds the object first and sets only the properties it finds.
        /// </summary>
        string _name = "DalrorenStudio";
        string _path = "d:\\test";
        string _origVer = "0.0.0.0";
        string _lastVer = "0.0.0.0";
        string _prelastVer = "0.0.0.0";
        DateTime _lastUpdateDate = DateTime.MinValue;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string OriginalVer
        {
            get { return _origVer; }
            set { _origVer = value; }
        }

        public string LastVer
        {
            get { return _lastVer; }
            set { _lastVer = value; }
        }

        public string PreLastVer
        {
            get { return _prelastVer; }
            set { _prelastVer = value; }
        }

        public DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            set { _lastUpdateDate = value; }
        }

        /// <summary>
        /// FileMode.Open makes this throw when the file does not exist, and Deserialize throws when
        /// the XML does not match this type.
        /// </summary>
        public static DalrorenProductUpdateInfo Load(string file)
        {
            DalrorenProductUpdateInfo hiu;
            XmlSerializer mySerializer = new XmlSerializer(typeof(DalrorenProductUpdateInfo));
            FileStream myFileStream = new FileStream(file, FileMode.Open);
            hiu = (DalrorenProductUpdateInfo)mySerializer.Deserialize(myFileStream);
            myFileStream.Close();
            return hiu;
        }

        /// <summary>
        /// Creates the file or overwrites it with all public properties.
        /// </summary>
        public void Save(string file)
        {
            XmlSerializer mySerializer = new XmlSerializer(typeof(DalrorenProductUpdateInfo));
            StreamWriter myWriter = new StreamWriter(file);
            mySerializer.Serialize(myWriter, this);
            myWriter.Close();
        }
    }
}
