/*
 * Lets objects deserialize even when their saved data lacks some fields. GetObjectData writes each
 * field value under its name. SetObjectData fills the fields declared on the runtime type, then
 * setBaseClassesMembers walks up the base types. A read that fails with a "not found." message
 * goes first to newhandleSerializationException and then to handleSerializationException. Any
 * other SerializationException is rethrown. A missing field that neither handler covers keeps the
 * value the object already held.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Windows.Forms;


namespace DeserializeClassLibrary
{
	sealed class VersionSupportingSerializationSurrogate : ISerializationSurrogate
	{
		

		#region ISerializationSurrogate Members
		static int setObjectDataCalls =0;

		/// <summary>
		/// GetFields without DeclaredOnly returns the type's own fields and its inherited
		/// non-private ones, static fields included. Each is keyed by its bare name.
		/// </summary>
		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			Type t = obj.GetType();
			FieldInfo[] fis = t.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			foreach(FieldInfo fi in fis){
				info.AddValue(fi.Name,fi.GetValue(obj));
			}
		}

		/// <summary>
		/// Only fields declared on the runtime type are set here, because base-type fields use
		/// different key rules later. Static fields are set too, so every instance shares them.
		/// </summary>
		public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			Type t = obj.GetType();
			setObjectDataCalls++;

			FieldInfo[] fis = t.GetFields(BindingFlags.DeclaredOnly |BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			foreach(FieldInfo fi in fis){
				try{
					fi.SetValue(obj,info.GetValue(fi.Name,fi.FieldType));
				}catch(SerializationException ex){
					// Every missing-member error reaches both handlers in this order, so an
					// attribute value can overwrite a hard-coded one.
					newhandleSerializationException(ex, fi, obj, info, t);
					handleSerializationException(ex, fi, obj, info, t);
				}
			}//end of loop on fields
				
			obj=setBaseClassesMembers(obj,info,obj.GetType());
			return obj;
		}

		#endregion

		/// <summary>
		/// Restores fields declared on each ancestor in turn and stops at object or a null base.
		/// Non-private fields use the bare name. Private ones are read with a prefix: for example,
		/// private count on base Shape is read as "Shape+count".
		/// </summary>
		private object setBaseClassesMembers(object obj, SerializationInfo info, Type t)
		{
			t = t.BaseType;
			if(t == null ||t == typeof(object))			
				return obj;
			FieldInfo[] fis = t.GetFields(BindingFlags.DeclaredOnly |BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			foreach(FieldInfo fi in fis){
				try{
					if(!fi.IsPrivate ){
						fi.SetValue(obj,info.GetValue(fi.Name,fi.FieldType));
						}else{
						fi.SetValue(obj,info.GetValue(t.Name+"+"+fi.Name,fi.FieldType));
					}

				}catch(SerializationException ex){
					newhandleSerializationException(ex, fi, obj, info, t);
					handleSerializationException(ex, fi, obj, info, t);
				}
			}//end of loop on fields
			
			return setBaseClassesMembers(obj,info,t);
		}

		
		private void handleSerializationException(SerializationException ex,FieldInfo fieldInfo,object obj, SerializationInfo info, Type t){
			// Missing members are recognised only by the exception text. Any other failure
			// propagates out of SetObjectData.
			if(!ex.Message.EndsWith("not found."))
				throw ex;
			object[] attributes = fieldInfo.GetCustomAttributes(true);
			// Attributes are applied in the order returned, so a later one overwrites an earlier
			// one. If an old-name read is also missing, it throws out of SetObjectData.
			foreach(object att in attributes){
				if(att.GetType() == typeof(DeserializationDefaultValueAttribute)){
					fieldInfo.SetValue(obj,((DeserializationDefaultValueAttribute)att).DefaultValue);
				}
				if(att.GetType() == typeof(DeserializationDefaultValueAttributeForTypes)){
					fieldInfo.SetValue(obj,((DeserializationDefaultValueAttributeForTypes)att).DefaultValue);
				}
				if(att.GetType() == typeof(DeserializationOldNameAttribute)){
					object value;
					// The old name has no prefix for non-private fields and for fields of the
					// runtime type. Only private base-type fields get "TypeName+", matching
					// setBaseClassesMembers.
					if(!fieldInfo.IsPrivate || t == obj.GetType()){
						value = info.GetValue(((DeserializationOldNameAttribute)att).OldName,fieldInfo.FieldType);
					}else{
						value = info.GetValue(t.Name+"+"+((DeserializationOldNameAttribute)att).OldName,fieldInfo.FieldType);
					}
					
					fieldInfo.SetValue(obj,value);
				}
			}
		}

		/// <summary>
		/// Gives four named fields of one type, matched by full type name, fixed values. Errors
		/// from setting them are swallowed.
		/// </summary>
		private void newhandleSerializationException(SerializationException ex,FieldInfo fieldInfo,object obj, SerializationInfo info, Type t){
			if(!ex.Message.EndsWith("not found."))
				throw ex;
			try
			{
			if(fieldInfo.Name == "templatesSettings" && t.ToString() == "DalrorenDesigner.SavedProject"){
				fieldInfo.SetValue(obj,new Hashtable());
			}
			if(fieldInfo.Name == "executorsSettings" && t.ToString() == "DalrorenDesigner.SavedProject"){
				fieldInfo.SetValue(obj,new Hashtable());
			}
			if(fieldInfo.Name == "activeTemplateExecutor" && t.ToString() == "DalrorenDesigner.SavedProject"){
				fieldInfo.SetValue(obj,new Hashtable());
			}
			if(fieldInfo.Name == "activeTemplateNow" && t.ToString() == "DalrorenDesigner.SavedProject"){
				fieldInfo.SetValue(obj,"C#_Desktop Templates");
			}

			}catch{
			}
		}		

		private void CheckWithKeeper(SerializationInfo info,Type t,object cobj){
				if(t == null)return;
			Type tt = cobj.GetType();
			FieldInfo[]	fis = tt.GetFields(BindingFlags.DeclaredOnly |BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			foreach(FieldInfo fi in fis){
				
				object tm = fi.GetValue(cobj);
				if(tm == null)return;
				if(DeSerializationKeeper.GetInstance().instancesHT.ContainsKey(tm)){
					FieldInfo fi2 = ((FieldInfo)DeSerializationKeeper.GetInstance().instancesHT[tm]);
					try{
					object o2 = info.GetValue("instances",fi2.FieldType);
					fi2.SetValue(tm,o2);
					}catch{}
					break;	
				}else if(DeSerializationKeeper.GetInstance().variantsHT.ContainsKey(tm)){
					FieldInfo fi2 = ((FieldInfo)DeSerializationKeeper.GetInstance().variantsHT[tm]);
					try{
					object o2 = info.GetValue("variants",fi2.FieldType);
					fi2.SetValue(tm,o2);}catch{}
					break;	
				}else if(DeSerializationKeeper.GetInstance().variantSpritesHT.ContainsKey(tm)){
					FieldInfo fi2 = ((FieldInfo)DeSerializationKeeper.GetInstance().variantSpritesHT[tm]);
					try{
						object o2 = info.GetValue("variants",fi2.FieldType);
						fi2.SetValue(tm,o2);
					}
					catch{}
					break;	
				}
			}
			
		}
	}
}
