/*
 * Defines a typed, name-searchable list of business fields and the SystemDic root that groups
 * forms, entities, invoke activities, menus and reports. SystemDic only stores the collections it
 * is given, so each stays null until assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProgressForms;
using System.Windows.Forms;

namespace SystemDictionary
{
    public class BizFieldsCollection : CollectionBase
    {
        public BizFieldsCollection()
        {
        }

        public void Add(BizField aBizField)
        {
            List.Add(aBizField);
        }

        public BizField this[int index]
        {
            get
            {
                return (BizField)List[index];
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no field matches, and runs the linear search
        /// twice on a hit.
        /// </summary>
        public BizField this[string name]
        {
            get
            {
                if (IndexOf(name) != -1)
                    return (BizField)List[IndexOf(name)];
                else
                    return null;
            }
        }

        /// <summary>
        /// Compares upper-cased names, so "orderdate" finds a field named "OrderDate". With
        /// duplicate names the first index wins, and a null argument or stored field name makes
        /// ToUpper throw.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name.ToUpper() == name.ToUpper())
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Checks each stored field with BizField.Equals rather than by name, so two fields with
        /// the same name count as different unless that type's equality says otherwise.
        /// </summary>
        public bool Contains(BizField field)
        {
            foreach (BizField aField in this)
            {
                if (aField.Equals(field))
                    return true;
            }

            return false;
        }
    }

    public class SystemDic
    {
        private FormsCollection forms;
        private BizEntityCollection bizentities;
        private InvokeActivitiesCollection invokeActivities;
        private MenuCollections menus;
        private ReportsCollection reports;

        public FormsCollection Forms {
            get {
                return forms;
            }

            set {
                forms = value;
            }
        }

        public BizEntityCollection BizEntities {
            get {
                return bizentities;
            }

            set {
                bizentities = value;
            }
        }

        public InvokeActivitiesCollection InvokeActivities {
            get {
                return invokeActivities;
            }

            set {
                invokeActivities = value;
            }
        }

        public MenuCollections Menus {
            get {
                return menus;
            }

            set {
                menus = value;
            }
        }

        public ReportsCollection Reports {
            get {
                return reports;
            }

            set {
                reports = value;
            }
        }
    }
}
