namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using System.Collections.Generic;

    /// <summary>
    /// Repository interface for interacting with all kind of documents
    /// </summary>
    public interface IGenericDocumentRepository
    {
        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <typeparam name="T">Document Type</typeparam>
        /// <param name="identifier">The identifier.</param>
        /// <param name="maxItems">The maximum items.</param>
        /// <param name="skipCount">The skip count.</param>
        /// <returns>Documents Collection</returns>
        IEnumerable<T> Get<T>(string identifier, int maxItems, int skipCount);

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <typeparam name="T">Document type</typeparam>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Returns List of Document Type</returns>
        IEnumerable<T> Get<T>(string identifier);

        /// <summary>
        /// Updates the specified document.
        /// </summary>
        /// <typeparam name="T">Document Type</typeparam>
        /// <param name="document">The document.</param>
        /// <returns>Interface Entity</returns>
        Entity Update<T>(T document);

        /// <summary>
        /// Inserts the specified document.
        /// </summary>
        /// <typeparam name="T">Document Type</typeparam>
        /// <param name="document">The document.</param>
        /// <returns>Base Entity</returns>
        Entity Insert<T>(T document);
    }
}
