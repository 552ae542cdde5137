/*
 * Loads a factory's assembly from a folder under the application base directory and reaches its
 * types only through reflection. Each query creates a fresh instance, either of the fixed
 * dictionary type or of a type named by the caller, and invokes a method by name. LoadFactory must
 * run first, because every other method reads the assembly it stores. An optional rules assembly
 * in the same folder supplies rule objects that are matched by the same full type name. Deriving
 * from MarshalByRefObject with a null lifetime lease lets callers in other application domains
 * keep using one instance without it expiring.
 */
using System;
using System.Reflection;
using System.Collections;

namespace FactoriesCommon
{
	/// <summary>
	/// This class is used to load the factories and access their methods.
	/// </summary>
	public class FactoryLoader : MarshalByRefObject
	{
		/// <summary>
		/// Null until LoadFactory succeeds; every query dereferences it.
		/// </summary>
		private Assembly factoryAssembly = null;
		/// <summary>
		/// Stays null when no rules file loaded; the lookups that read it catch the resulting
		/// exception and leave rules null.
		/// </summary>
		private Assembly factoryRulesAssembly = null;
		
		//gets an infinite (null) lifetime for this class
		public override object InitializeLifetimeService()
			{
				return null;
			}
	
		public FactoryLoader()
		{
	
		}
		

		public void LoadFactory( string factoryName )
		{				
			// For a factory named Demo the path is the base directory plus
			// Factories//Demo//Demo.dll; if loading fails the exception leaves this method and the
			// field keeps its old value.
			factoryAssembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + @"Factories//" + factoryName +
										@"//" + factoryName + @".dll");
				
			//Do the basic configuration only..
			Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
			object o = Activator.CreateInstance(t);			
			MethodInfo method = t.GetMethod("GetFactoryInformation");
			// The return value is dropped here; GetFactoryName makes the same call to read it as a
			// string.
			method.Invoke(o , null );

			//Load the rules assembly, if there is one.
			
			try
			{
				// The rules file is DemoRules.dll in the same folder; any load failure is
				// swallowed and the field is left unchanged.
				factoryRulesAssembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + @"Factories//" + factoryName +
					@"//" + factoryName + @"Rules.dll");
			}
			catch
			{
				
			}
		}
		
		public bool isLicenseRequired()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("isLicenseRequired");
				return (bool)method.Invoke(o , null );
			}
			
		
		public string TemplateCompilation()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("TemplateCompilation");
				return (string)method.Invoke(o , null );
			}
			
		public string GetFactoryName()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetFactoryInformation");
				return (string)method.Invoke(o , null );
			}
		public SystemDictionaryElement[] GetFactoryElements()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetFactoryElements");
				return (SystemDictionaryElement[])method.Invoke(o , null );
			}
			
		public SystemDictionaryElement[] GetFactoryArtifacts()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetFactoryArtifacts");
				return (SystemDictionaryElement[])method.Invoke(o , null );
			}
			
		public FactorySetting[] GetFactorySettings()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetFactorySettings");
				return (FactorySetting[])method.Invoke(o , null );
			}
		public SystemDictionaryElement[] GetFactoryDiagrams()
			{
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetFactoryDiagrams");
				return (SystemDictionaryElement[])method.Invoke(o , null );
			}
		public SystemDictionaryElement[] GetFactoryCategorys()
			{	
				Type t = factoryAssembly.GetType("CaltaVio.FactorySystemDictionary");
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetFactoryCategorys");
				return (SystemDictionaryElement[])method.Invoke(o , null );
			}
		
		/// <summary>
		/// Copies the listed fields from a new instance of the named type into a fresh
		/// FactoryArtifact; the named type must derive from FactoryArtifact or the cast throws.
		/// </summary>
		public FactoryArtifact GetFactoryArtifact(String type)
			{

				Type t = factoryAssembly.GetType(type);
				object o = Activator.CreateInstance(t);			
				FactoryArtifact fArtifact = new FactoryArtifact();
				
				object ruleAsObject = null;
				try
				{
					// With no rules assembly, or no type of this name in it, the lookup or the
					// creation throws and is swallowed.
					Type tRules = factoryRulesAssembly.GetType(type);
					ruleAsObject = Activator.CreateInstance(tRules);
				}
				catch
				{
					//There is no rule part
				}

				fArtifact.name =  ((FactoryArtifact)o).name;
				fArtifact.artifactProps =  ((FactoryArtifact)o).artifactProps;
				fArtifact.aggregationType =  ((FactoryArtifact)o).aggregationType;
				fArtifact.aggregationLayout =  ((FactoryArtifact)o).aggregationLayout;
						
				fArtifact.scalingType =  ((FactoryArtifact)o).scalingType;
				fArtifact.imageFileName =  ((FactoryArtifact)o).imageFileName;
				fArtifact.ImageName =  ((FactoryArtifact)o).ImageName;
				fArtifact.isRelation =  ((FactoryArtifact)o).isRelation;
				fArtifact.TreeImageName =  ((FactoryArtifact)o).TreeImageName;
				fArtifact.aggregatedArtifact = ((FactoryArtifact)o).aggregatedArtifact;
				fArtifact.rules	= (FactoryRule)ruleAsObject;
				fArtifact.type = type;
				
				return fArtifact;
				
			}
			
		/// <summary>
		/// Same copy pattern for relations. factoryLoader is not copied, so the returned relation's
		/// IsCreationLegal takes its no-loader path until a caller sets that field.
		/// </summary>
		public FactoryRelation GetFactoryRelation(String type)
			{
		
				Type t = factoryAssembly.GetType(type);
				object o = Activator.CreateInstance(t);			
				FactoryRelation fRelation = new FactoryRelation();

				object ruleAsObject = null;
				try
				{
					Type tRules = factoryRulesAssembly.GetType(type);
					ruleAsObject = Activator.CreateInstance(tRules);
				}
				catch
				{
					//There is no rule part
				}
				
				fRelation.name =  ((FactoryRelation)o).name;
				fRelation.relationProps =  ((FactoryRelation)o).relationProps;
		
				fRelation.hasOrdinal =  ((FactoryRelation)o).hasOrdinal;
				fRelation.allowedDirections =  ((FactoryRelation)o).allowedDirections;
				fRelation.artifactRelationforeColor =  ((FactoryRelation)o).artifactRelationforeColor;
				fRelation.artifactRelationBackColor =  ((FactoryRelation)o).artifactRelationBackColor;
				fRelation.artifactRelationImage = ((FactoryRelation)o).artifactRelationImage;
				fRelation.typedOrdinal = ((FactoryRelation)o).typedOrdinal;

				fRelation.rules	= (FactoryRule)ruleAsObject;
				fRelation.type = type;
										
				return fRelation;
				
			}
		
		
		/// <summary>
		/// A null answer from the named type yields null; otherwise a copy is returned.
		/// </summary>
		public FactoryArtifact GetAggregatedArtifact(String type)
			{
			FactoryArtifact fArtifact = new FactoryArtifact();

				Type t = factoryAssembly.GetType(type);
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("GetAggregatedArtifact");
				FactoryArtifact fa = (FactoryArtifact)method.Invoke(o , null );

				if (fa != null)
					{
						fArtifact.name = fa.name;
						fArtifact.artifactProps = fa.artifactProps;
						fArtifact.aggregationType = fa.aggregationType;
						fArtifact.aggregationLayout = fa.aggregationLayout;
						
						fArtifact.scalingType = fa.scalingType;
						fArtifact.imageFileName = fa.imageFileName;
						fArtifact.ImageName = fa.ImageName;
						fArtifact.isRelation = fa.isRelation;
						fArtifact.TreeImageName = fa.TreeImageName;
						fArtifact.aggregatedArtifact = fa.aggregatedArtifact;
						fArtifact.rules		= fa.rules;
						// The namespace prefix and a dot are put back in front of the artifact's
						// Type, giving the full name that GetFactoryArtifact and IsCreationLegal
						// look up.
						fArtifact.type = "CaltaVio." + fa.Type;
				
						return fArtifact;
					}
				else
					return null;
			}
    

		public string IsCreationLegal(string type)
			{
				
				Type t = factoryAssembly.GetType(type);
				object o = Activator.CreateInstance(t);			
				MethodInfo method = t.GetMethod("IsCreationLegal");
				string errMessage = (string)method.Invoke(o , null );
				return errMessage;
			}

		/// <summary>
		/// Runs the three-argument check on a fresh instance of the named relation type, while
		/// GetFactoryRelation builds a second instance only to fetch the rule. The fresh instance
		/// has no factoryLoader, so a subclass that falls back to the base check gets its type name
		/// back instead of calling this method again.
		/// </summary>
		public string IsCreationLegal(string type , IArtifactData relationData , IArtifactData sourceData , IArtifactData destData)
			{
				
				Type t = factoryAssembly.GetType(type);
				object o = Activator.CreateInstance(t);			
				// The relation's rule (from the rules module, if any) goes with the check.
				((FactoryRelation)o).rules = GetFactoryRelation(type).rules;
				MethodInfo method = t.GetMethod("IsCreationLegal");
				object[] o2 = new object[3];
				o2[0] = relationData;
				o2[1] = sourceData;
				o2[2] = destData;
				string errMessage = (string)method.Invoke(o , o2 );

		return errMessage;
			}
			
		/// <summary>
		/// Returns a shallow copy of the shared report and empties the original, so each entry is
		/// handed out once.
		/// </summary>
		public ArrayList GetReport()
			{
				ArrayList al = (ArrayList)Reporter.Report.Clone();
				Reporter.Report.Clear();
				return al;
			}
	}
}
