/*
 * Wraps a BinaryFormatter so that saved data can be read back when its types have changed or are
 * not allowed. The constructor creates one SurrogateSelector and hands it to both the formatter
 * and the binder. As the binder resolves each type name during deserialization, it adds surrogates
 * to that shared selector. Type names that cannot be resolved, or that fall outside the allowed
 * set, are bound to OldTypesSubstitute instead.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using DeserializeClassLibrary;

namespace DeserializeClassLibrary
{
	public class VersionSupportingBinaryFormatter : IFormatter
	{
		private BinaryFormatter formatter;

		public VersionSupportingBinaryFormatter()
		{
			formatter = new BinaryFormatter();
			SurrogateSelector ss = new SurrogateSelector();
			formatter.SurrogateSelector = ss; 
			// The binder must hold this same selector instance so that the surrogates it registers
			// while binding are used by the formatter.
			formatter.Binder = new VersionSupportingSurrogateConnectingBinder(ss);
			

		}

		#region IFormatter Members

		/// <summary>
		/// If reading fails, the error text is shown in a message box and null is returned, so
		/// callers must check for null rather than catch.
		/// </summary>
		public object Deserialize(System.IO.Stream serializationStream)
		{
			object obj = null;
			try{
				obj = formatter.Deserialize(serializationStream);
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
			
			return obj;
		}

		public void Serialize(System.IO.Stream serializationStream, object graph)
		{
			formatter.Serialize(serializationStream,graph);
		}

		/// <summary>
		/// Assigning a new binder replaces the version-supporting one, and its type filtering and
		/// surrogate registration stop.
		/// </summary>
		public System.Runtime.Serialization.SerializationBinder Binder
		{
			get
			{
				return formatter.Binder;
			}
			set
			{
				formatter.Binder = value;
			}
		}

		public System.Runtime.Serialization.StreamingContext Context
		{
			get
			{
				return formatter.Context;
			}
			set
			{
				formatter.Context = value;
			}
		}

		public System.Runtime.Serialization.ISurrogateSelector SurrogateSelector
		{
			get
			{
				return formatter.SurrogateSelector;
			}
			set
			{
				formatter.SurrogateSelector = value;
			}
		}

		#endregion
	}


	sealed class VersionSupportingSurrogateConnectingBinder : SerializationBinder
	{
		SurrogateSelector surrogateSelector;  // Saved from the constructor

		public VersionSupportingSurrogateConnectingBinder(SurrogateSelector surrogateSelector)
		{
			this.surrogateSelector = surrogateSelector;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type t = null;
			// Type.GetType returns null when the type is not found, which leads to the substitute
			// below.
			t = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
			if(t != null && !IsSavedType(t))
				t = null;
			if(t == null)
				t = Type.GetType("DeserializeClassLibrary.OldTypesSubstitute");
			try{
				// Only types without ISerializable get the surrogate. AddSurrogate throws if the
				// type is already registered, and the empty catch absorbs repeat bindings of the
				// same type.
				if(t.GetInterface("ISerializable") == null)
					surrogateSelector.AddSurrogate(t, new StreamingContext(StreamingContextStates.All), FormatterServices.GetSurrogateForCyclicalReference(new VersionSupportingSerializationSurrogate()));
			}catch{}
			return t;
		}

		// The framework types that saved projects hold; the rest of theirs come from the program's and
		// its factories' own assemblies in the application folder.
		static readonly Type[] savedFrameworkTypes = { typeof(System.Collections.ArrayList), typeof(System.Collections.Hashtable), typeof(Version),
			typeof(System.Data.DataTable), typeof(System.Drawing.Color), typeof(System.Drawing.Point), typeof(System.Drawing.Rectangle),
			typeof(System.Drawing.Font), typeof(System.Drawing.FontStyle), typeof(System.Drawing.GraphicsUnit), typeof(System.Drawing.Drawing2D.DashStyle) };

		static bool IsSavedType(Type t)
		{
			// Array and other element types are unwrapped first, so Point[][] is checked as Point.
			while(t.HasElementType)
				t = t.GetElementType();
			if(Array.IndexOf(savedFrameworkTypes, t) >= 0)
				return true;
			// A type counts as allowed when its assembly is not dynamic and its CodeBase URI,
			// turned into a local path, lies under the application's base directory.
			return !t.Assembly.IsDynamic && new Uri(t.Assembly.CodeBase).LocalPath.StartsWith(AppDomain.CurrentDomain.BaseDirectory);
		}

	}

}
