namespace Dorneno.Integrations.CMIS.Extension
{
    public static class Global
    {
        /// <summary>
        /// The repository of the current request, set when its services are chosen.
        /// </summary>
        public static string RepositoryId { get; set; }

        /// <summary>
        /// The path under which the repository's folders lie: the default repository nests them under its JOIN root.
        /// </summary>
        public static string GetBasePath()
        {
            return RepositoryId == Constants.DORNENO_DEFAULTREPOSITORY_ID ? "/" + Constants.ROOT_ID_JOIN : string.Empty;
        }
    }
}
