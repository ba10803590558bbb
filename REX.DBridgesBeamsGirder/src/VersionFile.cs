using System.Reflection;

[assembly: AssemblyVersion("2017.0.4.3272")]
[assembly: AssemblyFileVersion("2017.0.4.3272")]
