using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RalmeRo.Tests")]
