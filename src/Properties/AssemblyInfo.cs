using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EnviorEib3.Tests")]
