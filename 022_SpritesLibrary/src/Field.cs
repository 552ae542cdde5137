/*
 * Holds one field's definition as public data: its name, owning entity, numeric type and class
 * codes, size, default and flags, plus a link to a TableSprite. Two methods turn the numeric codes
 * into display names, and clone gives a shallow copy.
 */
using System;

using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SpritesLibrary {
    [Serializable]
    public class Field{


        public int ID;
        public string Name;
        public int BizEntityID;
        public int typeID;
        public int FieldClassID;
        public int FieldSize;
        public string Default;
        public string Description;
        public bool IsMain;
        public bool IsLookup;
        public string BEName;
        public int ViewID;
        public int VariantID;
        public string GUID;
        public TableSprite table; 


		public Field()
		{
			
		}

        public static Field newField() {
            return new Field();
        }

        /// <summary>
        /// Maps typeID 1 to 10 to a type name. Any other code, such as 0 or 11, falls back to
        /// "String", the same result as code 1.
        /// </summary>
        public string getTypeString() {
            switch (typeID) {
                case 1: {
                        return "String";
                    }
                case 2: {
                        return "Integer";
                    }
                case 3: {
                        return "bit";
                    }
                case 4: {
                        return "DateTime";
                    }
                case 5: {
                        return "Float";
                    }
                case 6: {
                        return "SmallInteger";
                    }
                case 7: {
                        return "BigInteger";
                    }
                case 8: {
                        return "Date";
                    }
                case 9: {
                        return "Time";
                    }
                case 10: {
                        return "Image";
                    }
                default: {
                        return "String";
                    }
            }
        }

        /// <summary>
        /// Only code 2 yields "Formula"; code 1, code 0 and every other value give "Ordinary".
        /// </summary>
        public string getFieldClassString() {
            switch (FieldClassID) {
                case 1: {
                        return "Ordinary";
                    }
                case 2: {
                        return "Formula";
                    }
                default: {
                        return "Ordinary";
                    }
            }
        }


        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the copy and the original share the same
        /// table object.
        /// </summary>
        public Field clone() {
            return (Field)this.MemberwiseClone();
        }
        
    }
}
