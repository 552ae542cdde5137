/*
 * Copies a factory's images and resource files from the source folder held by a system dictionary
 * into a per-factory folder under the application's base directory, then emits a small placeholder
 * C# source file. Each constructor builds that dictionary once through FactorySystemDictionary,
 * and both entry points read every path and collection from it. Run writes the placeholder through
 * a WorkSpace into a folder the caller names and lets any exception reach the caller. RunExe
 * performs the same copies but collects the placeholder through an EXEWorkSpace and turns any
 * exception into an error list. Every copy overwrites an existing destination, so a repeated run
 * leaves the same layout.
 */
using System;
using System.Collections;
using System.IO;

using CodeModifierLib;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace CMLTemplates
{
	public class CMLCopyImagesTemplate
	{
		
		/// <summary>
		/// Built by the constructor and read by both Run and RunExe. It supplies FactoryDetails,
		/// ResourcesPath and the Artifacts, Relations, Diagrams, RelationGroups and Settings
		/// collections that decide which files are copied.
		/// </summary>
		SystemDic SysDic;
		/// <summary>
		/// The tree view and the settings arrays are kept as given and are also handed to GetSysDic
		/// in every constructor.
		/// </summary>
		SpriteTreeView treeView;
		ArrayList[] factorySettingsData;

		/// <summary>
		/// Smallest overload: the dictionary is built from the tree view and the factory settings
		/// alone.
		/// </summary>
		public CMLCopyImagesTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fact = new FactorySystemDictionary();
			this.SysDic = fact.GetSysDic(treeView,factorySettingsData);
		}

			
			
		/// <summary>
		/// Also forwards the template settings and the progress form to GetSysDic. Neither is
		/// stored, so nothing else in this class reads them.
		/// </summary>
		public CMLCopyImagesTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fact = new FactorySystemDictionary();
			this.SysDic = fact.GetSysDic(treeView,factorySettingsData, templateSettingsData, progreesFrm);
		}

		/// <summary>
		/// Widest overload: additionally forwards project info and executor settings to GetSysDic,
		/// which is the only place they are used.
		/// </summary>
		public CMLCopyImagesTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData,ProgressFrm2 progreesFrm,ArrayList ProjectInfo,ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fact = new FactorySystemDictionary();
			this.SysDic = fact.GetSysDic(treeView,factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}

		/// <summary>
		/// The caller passes the output folder without a trailing separator, because one backslash
		/// is appended here. For example, C:\Out becomes C:\Out\ and the placeholder goes to
		/// C:\Out\CopyingFolders.cs. File and directory errors are not caught, so a failure stops
		/// the run partway and leaves the files already copied in place.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go = generation_path_to_go + "\\";
			WorkSpace ws;
			int i=0; int j,k,l;
			string [] pieces;
			string HD_ResourcePath, HD_ImagePath;
			// Both targets sit under the application's base directory. For a factory named Shop
			// they become <base>Factories\Shop\ and <base>Factories\Shop\Images\. Images go to the
			// second path and user-property files go to the Resources folder under the first.
			HD_ResourcePath = System.AppDomain.CurrentDomain.BaseDirectory + "Factories\\" + SysDic.FactoryDetails.FactoryName + "\\";
			HD_ImagePath = System.AppDomain.CurrentDomain.BaseDirectory + "Factories\\" + SysDic.FactoryDetails.FactoryName + "\\Images\\";

			// Directory.CreateDirectory also creates missing parents and does nothing for folders
			// that already exist, so repeat runs are harmless. These calls must precede the
			// copies, because File.Copy does not create the Images or Resources folder.
			Directory.CreateDirectory(HD_ResourcePath);
			Directory.CreateDirectory(HD_ResourcePath + "Temp");
			Directory.CreateDirectory(HD_ResourcePath + "Images");
			Directory.CreateDirectory(HD_ResourcePath + "Resources");
			Directory.CreateDirectory(HD_ResourcePath + "Templates");
									
			// An icon stored with a directory part is reduced to the name after its last backslash
			// and looked up directly in ResourcesPath. For example, art\logo.png is read from
			// ResourcesPath + "logo.png". Whatever its format, the copy is always named
			// Factory.gif.
			if(SysDic.FactoryDetails.FactoryIcon.Contains("\\"))
			{
				File.Copy(SysDic.ResourcesPath + SysDic.FactoryDetails.FactoryIcon.Substring(SysDic.FactoryDetails.FactoryIcon.LastIndexOf("\\") + 1), HD_ImagePath + "Factory.gif",true);
			}
			else
			{
				File.Copy(SysDic.ResourcesPath + SysDic.FactoryDetails.FactoryIcon, HD_ImagePath+"Factory.gif",true);
			}

			// For each artifact, three images are copied into Images and renamed after the
			// artifact. Nothing checks that these sources exist, so a missing file makes File.Copy
			// throw.
			for(i=0;i < SysDic.Artifacts.Count;i++)
			{	
				// The extension is the text after the last dot of the stored name. For example,
				// pics\box.png splits into "pics\box" and "png", giving Images\<Name>.png. A name
				// with no dot yields the whole name as the extension, so box gives <Name>.box.
				pieces = SysDic.Artifacts[i].ArtifactImage.Split('.');
				if(SysDic.Artifacts[i].ArtifactImage.Contains("\\"))
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactImage.Substring(SysDic.Artifacts[i].ArtifactImage.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Artifacts[i].Name + "." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactImage, HD_ImagePath+SysDic.Artifacts[i].Name+"."+pieces[pieces.Length-1],true);
				}
				// ImageName targets the same <Name>.<ext> path as ArtifactImage. When the two
				// extensions match, this later copy is the file that remains, because overwrite is
				// on.
				pieces = SysDic.Artifacts[i].ImageName.Split('.');
				if(SysDic.Artifacts[i].ImageName.Contains("\\"))
				{
					
					File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ImageName.Substring(SysDic.Artifacts[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Artifacts[i].Name + "." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ImageName, HD_ImagePath+SysDic.Artifacts[i].Name+"."+pieces[pieces.Length-1],true);
				}
				// The tree image gets "_Tree" before its extension so it does not replace the main
				// image. For example, artifact Box with tree image t.gif produces
				// Images\Box_Tree.gif.
				pieces = SysDic.Artifacts[i].TreeImageName.Split('.');
				if(SysDic.Artifacts[i].TreeImageName.Contains("\\"))
				{
					
					File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].TreeImageName.Substring(SysDic.Artifacts[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Artifacts[i].Name + "_Tree." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].TreeImageName, HD_ImagePath+SysDic.Artifacts[i].Name+"_Tree."+pieces[pieces.Length-1],true);
				}		

				// In each user-property row, column 1 holds the property type and column 4 a file
				// name relative to ResourcesPath. Only Image or Media rows whose name is non-empty
				// and whose file exists are copied into Resources under the same name. Unlike the
				// main images above, a missing file is skipped silently.
				for(j=0;j<SysDic.Artifacts[i].ArtifactUserProps.Rows.Count;j++)
				{
					if(SysDic.Artifacts[i].ArtifactUserProps.Rows[j][1].ToString() == "Image" || SysDic.Artifacts[i].ArtifactUserProps.Rows[j][1].ToString() == "Media")
					{
						if(SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString() != "")
						{
							if(File.Exists(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString()))
							{
								File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString(), HD_ResourcePath+"\\Resources\\"+ SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString(),true);
							}
						}
					}	
				}
			}
			// Copies each relation's main and tree images with the same naming and backslash rules
			// as the artifact images.
			for(i=0;i < SysDic.Relations.Count;i++)
			{
				pieces = SysDic.Relations[i].ImageName.Split('.');
				if(SysDic.Relations[i].ImageName.Contains("\\"))
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName.Substring(SysDic.Relations[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName, HD_ImagePath+SysDic.Relations[i].Name+"."+pieces[pieces.Length-1],true);
				}
						
				pieces = SysDic.Relations[i].TreeImageName.Split('.');
				if(SysDic.Relations[i].TreeImageName.Contains("\\"))
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName.Substring(SysDic.Relations[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "_Tree." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName, HD_ImagePath+SysDic.Relations[i].Name+"_Tree."+pieces[pieces.Length-1],true);
				}
			}
			// A second pass over the relations copies the same two images again with overwrite on,
			// then copies the relation's Image and Media user-property files.
			for(i=0;i < SysDic.Relations.Count;i++)
			{
				pieces = SysDic.Relations[i].ImageName.Split('.');
				if(SysDic.Relations[i].ImageName.Contains("\\"))
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName.Substring(SysDic.Relations[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName, HD_ImagePath+SysDic.Relations[i].Name+"."+pieces[pieces.Length-1],true);
				}
				pieces = SysDic.Relations[i].TreeImageName.Split('.');
				if(SysDic.Relations[i].TreeImageName.Contains("\\"))
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName.Substring(SysDic.Relations[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "_Tree." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName, HD_ImagePath+SysDic.Relations[i].Name+"_Tree."+pieces[pieces.Length-1],true);
				}
						
				// Uses the same filter as the artifact properties: type in column 1, file name in
				// column 4, and an existence check before the copy.
				for(k=0;k<SysDic.Relations[i].RelationUserProps.Rows.Count;k++)
				{
					if(SysDic.Relations[i].RelationUserProps.Rows[k][1].ToString() == "Image" || SysDic.Relations[i].RelationUserProps.Rows[k][1].ToString() == "Media")
					{
						if(SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString() != "")
						{
							if(File.Exists(SysDic.ResourcesPath + SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString()))
							{
								File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString(), HD_ResourcePath+"\\Resources\\"+ SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString(),true);
							}
						}
					}	
				}
			}
			// Diagrams contribute only a main image and a tree image; no user-property files are
			// read for them.
			for(i=0;i < SysDic.Diagrams.Count;i++)
			{
				pieces = SysDic.Diagrams[i].ImageName.Split('.');
				if(SysDic.Diagrams[i].ImageName.Contains("\\"))
				{
					
					File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].ImageName.Substring(SysDic.Diagrams[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Diagrams[i].Name + "." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].ImageName, HD_ImagePath+SysDic.Diagrams[i].Name+"."+pieces[pieces.Length-1],true);
				}
				pieces = SysDic.Diagrams[i].TreeImageName.Split('.');
				if(SysDic.Diagrams[i].TreeImageName.Contains("\\"))
				{
					
					File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].TreeImageName.Substring(SysDic.Diagrams[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Diagrams[i].Name + "_Tree." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].TreeImageName, HD_ImagePath+SysDic.Diagrams[i].Name+"_Tree."+pieces[pieces.Length-1],true);
				}	
			}
			// Relation groups are handled like diagrams: a main image as <Name>.<ext> and a tree
			// image as <Name>_Tree.<ext>.
			for(i=0;i < SysDic.RelationGroups.Count;i++)
			{
				pieces = SysDic.RelationGroups[i].ImageName.Split('.');
				if(SysDic.RelationGroups[i].ImageName.Contains("\\"))
				{
					
					File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].ImageName.Substring(SysDic.RelationGroups[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.RelationGroups[i].Name + "." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].ImageName, HD_ImagePath+SysDic.RelationGroups[i].Name+"."+pieces[pieces.Length-1],true);
				}
				pieces = SysDic.RelationGroups[i].TreeImageName.Split('.');
				if(SysDic.RelationGroups[i].TreeImageName.Contains("\\"))
				{
					
					File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].TreeImageName.Substring(SysDic.RelationGroups[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.RelationGroups[i].Name + "_Tree." + pieces[pieces.Length-1],true);
				}	
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].TreeImageName, HD_ImagePath+SysDic.RelationGroups[i].Name+"_Tree."+pieces[pieces.Length-1],true);
				}		
			}
			// Settings contribute only user-property files, which go to Resources; no image is
			// named after a setting.
			for(i=0;i < SysDic.Settings.Count;i++)
			{
				for(l=0;l<SysDic.Settings[i].SettingUserProps.Rows.Count;l++)
				{
					if(SysDic.Settings[i].SettingUserProps.Rows[l][1].ToString() == "Image" || SysDic.Settings[i].SettingUserProps.Rows[l][1].ToString() == "Media")
					{
						if(SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString() != "")
						{
							if(File.Exists(SysDic.ResourcesPath + SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString()))
							{
								File.Copy(SysDic.ResourcesPath + SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString(), HD_ResourcePath+"\\Resources\\"+ SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString(),true);
							}
						}
					}
				}
			}
			// The copying comes first, so a copy failure leaves no placeholder file. The file
			// written holds namespace CaltaVio with an empty class SA and a parameterless
			// constructor, and each line ends in \r\n.
			ws = new WorkSpace(generation_path_to_go + "CopyingFolders.cs");
			ws.Write("namespace CaltaVio\r\n");
			ws.Write("{\r\n");
			ws.Write("	public class SA\r\n");
			ws.Write("	{\r\n");
			ws.Write("		public SA()\r\n");
			ws.Write("		{\r\n");
			ws.Write("		}\r\n");
			ws.Write("	}\r\n");
			ws.Write("}\r\n");
			ws.Close();
		}
		/// <summary>
		/// Performs the same copies as Run, but takes no output folder: the placeholder source goes
		/// into an EXEWorkSpace, and its OutputCode is returned. Any exception is caught and
		/// returned as a three-element list instead, so callers must check the first element before
		/// treating the result as code. Files copied before the failure stay in place.
		/// </summary>
		public ArrayList RunExe()
		{
			EXEWorkSpace ws = new EXEWorkSpace();
			int i=0; int j,k,l;
			string [] pieces;
			string HD_ResourcePath, HD_ImagePath;
			try 
			{
				// These are the same targets as in Run, for example <base>Factories\Shop\ and its
				// Images subfolder for a factory named Shop.
				HD_ResourcePath = System.AppDomain.CurrentDomain.BaseDirectory + "Factories\\" + SysDic.FactoryDetails.FactoryName + "\\";
				HD_ImagePath = System.AppDomain.CurrentDomain.BaseDirectory + "Factories\\" + SysDic.FactoryDetails.FactoryName + "\\Images\\";

				// The folders are created before any copy for the same reason as in Run; inside
				// the try, a failure here is reported through the error list.
				Directory.CreateDirectory(HD_ResourcePath);
				Directory.CreateDirectory(HD_ResourcePath + "Temp");
				Directory.CreateDirectory(HD_ResourcePath + "Images");
				Directory.CreateDirectory(HD_ResourcePath + "Resources");
				Directory.CreateDirectory(HD_ResourcePath + "Templates");
										
				// Same icon rule as Run: only the part after the last backslash is looked up in
				// ResourcesPath, and the copy is always named Factory.gif.
				if(SysDic.FactoryDetails.FactoryIcon.Contains("\\"))
				{
					File.Copy(SysDic.ResourcesPath + SysDic.FactoryDetails.FactoryIcon.Substring(SysDic.FactoryDetails.FactoryIcon.LastIndexOf("\\") + 1), HD_ImagePath + "Factory.gif",true);
				}
				else
				{
					File.Copy(SysDic.ResourcesPath + SysDic.FactoryDetails.FactoryIcon, HD_ImagePath+"Factory.gif",true);
				}

				// For each artifact, ArtifactImage, ImageName and TreeImageName are copied into
				// Images. The first two share the <Name>.<ext> target, and the tree image gets
				// _Tree.
				for(i=0;i < SysDic.Artifacts.Count;i++)
				{	
					pieces = SysDic.Artifacts[i].ArtifactImage.Split('.');
					if(SysDic.Artifacts[i].ArtifactImage.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactImage.Substring(SysDic.Artifacts[i].ArtifactImage.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Artifacts[i].Name + "." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactImage, HD_ImagePath+SysDic.Artifacts[i].Name+"."+pieces[pieces.Length-1],true);
					}
					pieces = SysDic.Artifacts[i].ImageName.Split('.');
					if(SysDic.Artifacts[i].ImageName.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ImageName.Substring(SysDic.Artifacts[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Artifacts[i].Name + "." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ImageName, HD_ImagePath+SysDic.Artifacts[i].Name+"."+pieces[pieces.Length-1],true);
					}
					pieces = SysDic.Artifacts[i].TreeImageName.Split('.');
					if(SysDic.Artifacts[i].TreeImageName.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].TreeImageName.Substring(SysDic.Artifacts[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Artifacts[i].Name + "_Tree." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].TreeImageName, HD_ImagePath+SysDic.Artifacts[i].Name+"_Tree."+pieces[pieces.Length-1],true);
					}		

					// Copies only Image or Media property rows with a non-empty column 4 whose
					// file exists in ResourcesPath; all others are skipped without error.
					for(j=0;j<SysDic.Artifacts[i].ArtifactUserProps.Rows.Count;j++)
					{
						if(SysDic.Artifacts[i].ArtifactUserProps.Rows[j][1].ToString() == "Image" || SysDic.Artifacts[i].ArtifactUserProps.Rows[j][1].ToString() == "Media")
						{
							if(SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString() != "")
							{
								if(File.Exists(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString()))
								{
									File.Copy(SysDic.ResourcesPath + SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString(), HD_ResourcePath+"\\Resources\\"+ SysDic.Artifacts[i].ArtifactUserProps.Rows[j][4].ToString(),true);
								}
							}
						}	
					}
				}
				// Copies each relation's main and tree images; the next loop repeats them and adds
				// the user-property files.
				for(i=0;i < SysDic.Relations.Count;i++)
				{
					pieces = SysDic.Relations[i].ImageName.Split('.');
					if(SysDic.Relations[i].ImageName.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName.Substring(SysDic.Relations[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName, HD_ImagePath+SysDic.Relations[i].Name+"."+pieces[pieces.Length-1],true);
					}
							
					pieces = SysDic.Relations[i].TreeImageName.Split('.');
					if(SysDic.Relations[i].TreeImageName.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName.Substring(SysDic.Relations[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "_Tree." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName, HD_ImagePath+SysDic.Relations[i].Name+"_Tree."+pieces[pieces.Length-1],true);
					}
				}
				for(i=0;i < SysDic.Relations.Count;i++)
				{
					pieces = SysDic.Relations[i].ImageName.Split('.');
					if(SysDic.Relations[i].ImageName.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName.Substring(SysDic.Relations[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].ImageName, HD_ImagePath+SysDic.Relations[i].Name+"."+pieces[pieces.Length-1],true);
					}
					pieces = SysDic.Relations[i].TreeImageName.Split('.');
					if(SysDic.Relations[i].TreeImageName.Contains("\\"))
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName.Substring(SysDic.Relations[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Relations[i].Name + "_Tree." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].TreeImageName, HD_ImagePath+SysDic.Relations[i].Name+"_Tree."+pieces[pieces.Length-1],true);
					}
							
					// Same column 1 and column 4 filter as the artifact properties, with the file
					// kept under its own name in Resources.
					for(k=0;k<SysDic.Relations[i].RelationUserProps.Rows.Count;k++)
					{
						if(SysDic.Relations[i].RelationUserProps.Rows[k][1].ToString() == "Image" || SysDic.Relations[i].RelationUserProps.Rows[k][1].ToString() == "Media")
						{
							if(SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString() != "")
							{
								if(File.Exists(SysDic.ResourcesPath + SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString()))
								{
									File.Copy(SysDic.ResourcesPath + SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString(), HD_ResourcePath+"\\Resources\\"+ SysDic.Relations[i].RelationUserProps.Rows[k][4].ToString(),true);
								}
							}
						}	
					}
				}
				// Diagram main and tree images, named as in Run.
				for(i=0;i < SysDic.Diagrams.Count;i++)
				{
					pieces = SysDic.Diagrams[i].ImageName.Split('.');
					if(SysDic.Diagrams[i].ImageName.Contains("\\"))
					{
						
						File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].ImageName.Substring(SysDic.Diagrams[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Diagrams[i].Name + "." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].ImageName, HD_ImagePath+SysDic.Diagrams[i].Name+"."+pieces[pieces.Length-1],true);
					}
					pieces = SysDic.Diagrams[i].TreeImageName.Split('.');
					if(SysDic.Diagrams[i].TreeImageName.Contains("\\"))
					{
						
						File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].TreeImageName.Substring(SysDic.Diagrams[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.Diagrams[i].Name + "_Tree." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.Diagrams[i].TreeImageName, HD_ImagePath+SysDic.Diagrams[i].Name+"_Tree."+pieces[pieces.Length-1],true);
					}	
				}
				// Relation group main and tree images, named as in Run.
				for(i=0;i < SysDic.RelationGroups.Count;i++)
				{
					pieces = SysDic.RelationGroups[i].ImageName.Split('.');
					if(SysDic.RelationGroups[i].ImageName.Contains("\\"))
					{
						
						File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].ImageName.Substring(SysDic.RelationGroups[i].ImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.RelationGroups[i].Name + "." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].ImageName, HD_ImagePath+SysDic.RelationGroups[i].Name+"."+pieces[pieces.Length-1],true);
					}
					pieces = SysDic.RelationGroups[i].TreeImageName.Split('.');
					if(SysDic.RelationGroups[i].TreeImageName.Contains("\\"))
					{
						
						File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].TreeImageName.Substring(SysDic.RelationGroups[i].TreeImageName.LastIndexOf("\\")+1), HD_ImagePath + SysDic.RelationGroups[i].Name + "_Tree." + pieces[pieces.Length-1],true);
					}	
					else
					{
						File.Copy(SysDic.ResourcesPath + SysDic.RelationGroups[i].TreeImageName, HD_ImagePath+SysDic.RelationGroups[i].Name+"_Tree."+pieces[pieces.Length-1],true);
					}		
				}
				// Settings supply only Image or Media user-property files.
				for(i=0;i < SysDic.Settings.Count;i++)
				{
					for(l=0;l<SysDic.Settings[i].SettingUserProps.Rows.Count;l++)
					{
						if(SysDic.Settings[i].SettingUserProps.Rows[l][1].ToString() == "Image" || SysDic.Settings[i].SettingUserProps.Rows[l][1].ToString() == "Media")
						{
							if(SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString() != "")
							{
								if(File.Exists(SysDic.ResourcesPath + SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString()))
								{
									File.Copy(SysDic.ResourcesPath + SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString(), HD_ResourcePath+"\\Resources\\"+ SysDic.Settings[i].SettingUserProps.Rows[l][4].ToString(),true);
								}
							}
						}
					}
				}
				// Opens a workspace entry named CopyingFolders.cs and fills it with the same
				// placeholder text that Run writes to disk. It is reached only when every copy has
				// succeeded.
				ws.StartNewWorkSpace("CopyingFolders.cs");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	public class SA\r\n");
				ws.Write("	{\r\n");
				ws.Write("		public SA()\r\n");
				ws.Write("		{\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");
				ws.Close();
			}
			catch(System.Exception e)
			{
				// Error shape: element 0 is the fixed marker string, element 1 the exception
				// message, and element 2 its stack trace. Returning here skips ws.OutputCode, so
				// no partial code is returned.
				ArrayList error = new ArrayList();
				error.Add("#$* Exception Occured *$#");
				error.Add(e.Message);
				error.Add(e.StackTrace);
				return error;
			}
			// Reached only when nothing threw; the list holds whatever the EXEWorkSpace gathered
			// for the placeholder file.
			return ws.OutputCode;
		}
	}
}
