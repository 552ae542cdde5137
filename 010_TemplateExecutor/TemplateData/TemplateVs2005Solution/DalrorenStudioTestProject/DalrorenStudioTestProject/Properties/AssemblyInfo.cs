using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("DalrorenStudioTestProject")]
[assembly: AssemblyProduct("DalrorenStudioTestProject")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
