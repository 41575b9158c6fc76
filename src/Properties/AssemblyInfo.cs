using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Eksporter dokumentów")]
[assembly: AssemblyVersion("1.1.4.0")]
[assembly: InternalsVisibleTo("zensatia.Tests")]
