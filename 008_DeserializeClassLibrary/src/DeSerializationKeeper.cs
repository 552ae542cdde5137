using System.Windows.Forms;
using System.Collections;

namespace DeserializeClassLibrary
{
    public class DeSerializationKeeper
    {
        private static DeSerializationKeeper instance;

        // the purpose of different hts is to organize instances by type. (so it can be deserialized in the right sequence required by the serialize)
        public Hashtable instancesHT = new Hashtable();
        public Hashtable variantsHT = new Hashtable();
        public Hashtable variantSpritesHT = new Hashtable();
        public Hashtable projectHT = new Hashtable();

        /// <summary>
        /// Private, so GetInstance is the only way to obtain a keeper.
        /// </summary>
        private DeSerializationKeeper()
        {        
            
        }

        /// <summary>
        /// Creates the keeper on first call and returns that same object afterwards, so every
        /// loader shares these tables for the process lifetime.
        /// </summary>
        public static DeSerializationKeeper GetInstance()
        {
            if (instance == null)
            {
                instance = new DeSerializationKeeper();
            }
            return instance;            
        }
    }
}
