/*
 * Exposes a positional ArrayList of factory details as named properties, and defines two typed
 * CollectionBase lists, one for SettingInterface and one for EntityFieldInterface items, each with
 * Add, an integer indexer and an Equals-based Contains.
 */
using System;
using System.Windows.Forms;
using ProgressForms;
using System.Data.OleDb;
using System.Collections;
using SpritesLibrary;
using FactoriesCommon;

namespace CaltaVio
{
	public class FactoryDetailsInterface
	{
		ArrayList data;
		/// <summary>
		/// Keeps the caller's list itself, so later changes to it show through the properties,
		/// which read positions 0 to 3.
		/// </summary>
		public FactoryDetailsInterface(ArrayList data)
		{
			this.data = data;
		}

		//properties
		public string FactoryName
		{
			get{ return (string)data[0];}
		}

		public string FactoryIcon
		{
			get{ return (string)data[1];}
		}

		public string Compilation
		{
			get{ return data[2].ToString();}
		}

		public bool Licensing
		{
			// Only the exact string "true" gives true, so "True" or null gives false, while a
			// non-string entry makes the cast throw.
			get{ if((string)data[3]=="true")return true; else return false;}
		}
	}

	public class SettingCollection : CollectionBase
	{
		public SettingCollection()
		{
		}

		public void Add(SettingInterface setting)
		{
			List.Add(setting);
		}

		public void Remove(int index)
		{
		}

		public SettingInterface this[int index]
		{
			get
			{
				return (SettingInterface)List[index];
			}
		}

		public Boolean Contains(SettingInterface setting)
		{
			for(int i =0;i<Count;i++)
			{
				if(this[i].Equals(setting))
					return true;
			}
			return false;

		}
	}

	public class EntityFieldCollection : CollectionBase
	{
		public EntityFieldCollection()
		{
		}

		public void Add(EntityFieldInterface EntityField)
		{
			List.Add(EntityField);
		}

		public void Remove(int index)
		{
		}

		public EntityFieldInterface this[int index]
		{
			get
			{
				return (EntityFieldInterface)List[index];
			}
		}

		public Boolean Contains(EntityFieldInterface EntityField)
		{
			for(int i =0;i<Count;i++)
			{
				if(this[i].Equals(EntityField))
					return true;
			}
			return false;

		}
	}
}
