using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("GeoTab5")]
[assembly: AssemblyProduct("GeoTab5")]
[assembly: AssemblyDescription("Geometrický plán, výkaz výmer, kontrola a tlačové výstupy")]
[assembly: AssemblyVersion("5.0.0.0")]
[assembly: AssemblyFileVersion("5.0.0.0")]
[assembly: InternalsVisibleTo("GeoTab5.Tests")]
