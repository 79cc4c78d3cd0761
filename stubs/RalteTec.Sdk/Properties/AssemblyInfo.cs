// Assembly attributes of the GIS SDK's stand-in: the native engine's stand-in keeps what it holds of a database (its
// object catalogue) in the database's store, written with the database's data file.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NativeEngine")]
