namespace QuareTix.GeoTSol.Wartung
{
    /// <summary>
    /// A database of the config file's connectionStrings.
    /// </summary>
    public class DatabaseConfig
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }

        public override string ToString() => Name;
    }
}
