[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("contatto.Tests")]
