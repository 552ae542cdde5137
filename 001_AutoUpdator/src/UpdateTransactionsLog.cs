/*
 * Keeps one shared log of UpdatTransaction records backed by an XML file. Construction loads the
 * file into the Updates array, and AddTransaction appends a record and immediately rewrites the
 * whole file through Save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace AutoUpdator
{
    public class UpdateTransactionsLog
    {
        string _fileName = "";
        UpdatTransaction[] Updates = null;

        /// <summary>
        /// When the file is missing, Updates stays null and _fileName empty. The _instance value
        /// set here is then replaced by the assignment in GetUpdateTransactionsLog, which stores
        /// the new object in either case.
        /// </summary>
        protected UpdateTransactionsLog(string fileName)
        {
            Updates = Load(fileName);
            if (Updates != null)
            {
                _fileName = fileName;
                _instance = this;
            }
            else
            {
                _fileName = "";
                _instance = null;
            }

        }
        static UpdateTransactionsLog _instance = null;
        /// <summary>
        /// The filename matters only on the first call; later calls return the existing instance
        /// whatever name they pass.
        /// </summary>
        static public UpdateTransactionsLog GetUpdateTransactionsLog(string filename)
        {
            if (_instance == null)
            {
                _instance = new UpdateTransactionsLog(filename);

            }
            return _instance;
        }

        /// <summary>
        /// Counts loaded plus added records, and gives 0 when no file was loaded.
        /// </summary>
        public long GetNumberOfTransaction()
        {
            if (Updates == null)
                return 0;
            return Updates.LongLength;
        }

        /// <summary>
        /// Sets the Updates field as well as returning it. A missing file yields null, while a file
        /// holding an empty array yields an empty, non-null array, which still allows
        /// AddTransaction.
        /// </summary>
        protected UpdatTransaction[] Load(string file)
        {
            Updates = null;
            if (System.IO.File.Exists(file))
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(UpdatTransaction[]));
                FileStream myFileStream = new FileStream(file, FileMode.Open);
                Updates = (UpdatTransaction[])mySerializer.Deserialize(myFileStream);
                myFileStream.Close();
            }
            return Updates;
        }

        /// <summary>
        /// Rewrites the full array to _fileName on every call.
        /// </summary>
        public void Save()
        {
            if (_instance != null)
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(UpdatTransaction[]));
                StreamWriter myWriter = new StreamWriter(_fileName);
                mySerializer.Serialize(myWriter, Updates);
                myWriter.Close();
            }
        }

        /// <summary>
        /// Copies into an array one longer, and the new record's ID is its index: with 3 existing
        /// records it gets ID 3 and goes to index 3. Nothing is added or saved when no file was
        /// loaded.
        /// </summary>
        public void AddTransaction(UpdatTransaction tran)
        {
            if (Updates != null)
            {
                UpdatTransaction[] newUpdates;
                newUpdates = new UpdatTransaction[Updates.Length + 1];
                Updates.CopyTo(newUpdates, 0);
                long pos = Updates.Length;
                tran.ID = pos ;
                // Records local time, not UTC.
                tran.UpdateDate = DateTime.Now;
                newUpdates.SetValue(tran, pos);
                Updates = newUpdates;
                Save();
            }
        }
    }
}
