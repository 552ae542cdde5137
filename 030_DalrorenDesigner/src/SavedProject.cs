using System;
using System.Collections;

namespace DalrorenDesigner
{
	/// <summary>
	/// A saved project: its factory, its diagrams and the settings of its templates and executors.
	/// It is written with BinaryFormatter and read back through VersionSupportingBinaryFormatter,
	/// which knows the defaults of the four settings fields.
	/// </summary>
	[Serializable]
	public class SavedProject
	{
		//template class -> ArrayList of the template settings
		public Hashtable templatesSettings = new Hashtable();
		//executor name -> DataTable of its settings grid
		public Hashtable executorsSettings = new Hashtable();
		//template class -> name of the executor last used with it
		public Hashtable activeTemplateExecutor = new Hashtable();
		public string activeTemplateNow = "";

		public string factoryName = "";
		public bool isBizForgeMode = false;
		//the diagram files (ContainerSprite), in page order
		public ArrayList diagrams = new ArrayList();
	}
}
