using System.Runtime.CompilerServices;

// The tests reach the catalog's own (internal) classes.
[assembly: InternalsVisibleTo("RalteTec.Tests")]
