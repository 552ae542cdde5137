/*
 * Describes a command by name, type and display name, with an input parameter collection attached
 * after construction; every property can be reassigned.
 */
using System;
using System.Data.OleDb;

namespace SystemDictionary
{
    /// <summary>
    /// Summary description for Command.
    /// </summary>
    public class Command
    {
        private string name;
        private string type;
        private string displayName;
        /// <summary>
        /// Left null by the constructor, so callers must set Parameters before iterating it or
        /// check it for null.
        /// </summary>
        private InputParametersCollection parameters;

        /// <summary>
        /// Stores the three strings as given, with no validation.
        /// </summary>
        public Command(string name, string type, string displayName)
        {
            this.name = name;
            this.type = type;
            this.displayName = displayName;
        }

        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }

        public string Type
        {
            set
            {
                type = value;
            }
            get
            {
                return type;
            }
        }

        public string DisplayName
        {
            set
            {
                displayName = value;
            }
            get
            {
                return displayName;
            }
        }

        public InputParametersCollection Parameters
        {
            set
            {
                parameters = value;
            }
            get
            {
                return parameters;
            }
        }
    }
}
