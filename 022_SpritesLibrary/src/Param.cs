/*
 * Describes one named SQL parameter whose type text in DBType is derived from its enum type and
 * size, plus an optional output marker. Setting the type through the type property or setType
 * rewrites DBType from the current size. Changing size afterwards leaves DBType as it was until
 * the type is set again.
 */
using System;

namespace SpritesLibrary
{
    [Serializable]
    public class Param
    {
        public string name = "";
        private ParamType Type = ParamType.String;
        public string DBType = "nvarchar(50)";
        public int size = 50;
        public string OutPut = "";
        
        public enum ParamType
        {
            String = 0,
            Integer = 1,
            Bit = 2,
            DateTime = 3,
            Float = 4,
            SmallInteger = 5,
            BigInteger = 6,
            Date = 7,
            Time = 8,
            Image = 9
        };

        public Param()
        {
            name = "";
            // The backing field is set directly, so DBType is assigned by hand to match the
            // default string type and size.
            this.Type = ParamType.String;
            this.DBType = "nvarchar(50)";
            this.OutPut = "";
        }

        public ParamType type
        {
            get { return Type; }
            set
            {
                Type = value;
                // DBType reads size at this moment: with size 100, setting String gives
                // nvarchar(100).
                this.DBType = this.getDBType(this.type);
            }
        }

        public void setType(string t)
        {
            switch (t)
            {
                case "String": this.type = ParamType.String; break;
                case "Integer": this.type = ParamType.Integer; break;
                case "Bit": this.type = ParamType.Bit; break;
                case "DateTime": this.type = ParamType.DateTime; break;
                case "Float": this.type = ParamType.Float; break;
                case "SmallInteger": this.type = ParamType.SmallInteger; break;
                case "BigInteger": this.type = ParamType.BigInteger; break;
                case "Date": this.type = ParamType.Date; break;
                case "Time": this.type = ParamType.Time; break;
                case "Image": this.type = ParamType.Image; break;
                // Unknown or null names, and case mismatches such as "string", fall back to
                // String.
                default: this.type = ParamType.String; break;
            }
        }

        public void SetOutPutType(bool isOutPut)
        {
            if (isOutPut)
            {
                this.OutPut = "output";
            }
            else
            {
                // An empty marker means the parameter is input only.
                this.OutPut = "";
            }
        }

        private string getDBType(ParamType type)
        {
            switch (type)
            {
                case ParamType.BigInteger: return "bigint";
                case ParamType.Bit: return "bit";
                case ParamType.DateTime: return "datetime";
                case ParamType.Float: return "float";
                case ParamType.Integer: return "int";
                case ParamType.SmallInteger: return "smallint";
                case ParamType.String: return "nvarchar(" + size.ToString() + ")";
                // Date and Time both map to datetime, the same text as DateTime.
                case ParamType.Date: return "datetime";
                case ParamType.Time: return "datetime";
                case ParamType.Image: return "image";
                default: return "nvarchar(" + size.ToString() + ")";
            }
        }
    }


}
