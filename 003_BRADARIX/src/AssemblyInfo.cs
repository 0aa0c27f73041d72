using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("GeoTab5.Tests")]
