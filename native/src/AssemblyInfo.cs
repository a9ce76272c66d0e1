using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ManholeConfigurator.Tests")]
