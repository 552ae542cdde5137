/*
 * Holds a name, a from-version, a to-version and a creation date, read from an XML file with
 * XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace AutoUpdator
{
    [Serializable]
    public class HakUpInfo
    {
        /// <summary>
        /// These defaults survive for any element absent from the loaded XML.
        /// </summary>
        string _name = "DalrorenStudio";
        string _fromVer = "0.0.0.0";
        string _toVer = "0.0.0.0";
        DateTime _createDate = DateTime.MinValue;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FromVer
        {
            get { return _fromVer; }
            set { _fromVer = value; }
        }

        public string ToVer
        {
            get { return _toVer; }
            set { _toVer = value; }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        /// <summary>
        /// Returns null instead of throwing when the file is missing, so callers must check the
        /// result; a file that exists but is malformed still makes Deserialize throw.
        /// </summary>
        public static HakUpInfo Load(string file)
        {
            HakUpInfo hiu = null;
            if (System.IO.File.Exists(file))
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(HakUpInfo));
                FileStream myFileStream = new FileStream(file, FileMode.Open);
                hiu = (HakUpInfo)mySerializer.Deserialize(myFileStream);
                myFileStream.Close();
            }
            return hiu;
        }
    }
}
