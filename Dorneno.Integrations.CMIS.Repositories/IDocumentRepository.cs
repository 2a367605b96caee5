namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using System.Collections.Generic;
    /// <summary>
    /// Interface Document Methods declarations to interact with Document entities.
    /// </summary>
    public interface IDocumentRepository
    {
        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="collectionIdentifier">The collection identifier.</param>
        /// <returns>Document entity</returns>
        Document GetDocument(string identifier, string collectionIdentifier);

        /// <summary>
        /// deletes the document.
        /// </summary>
        /// <param name="document">The document.</param>
        void Delete(Document document);

        /// <summary>
        /// Inserts the document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>inserted document</returns>
        Entity Insert(Entity document);

        /// <summary>
        /// Checks the out document.
        /// </summary>
        /// <param name="caseDocument">The case document.</param>
        /// <returns>Document with Private Working Copy</returns>
        Entity CheckOutDocument(Entity caseDocument);

        /// <summary>
        /// Checks the in document.
        /// </summary>
        /// <param name="caseDocument">The case document.</param>
        /// <returns>document</returns>
        string CheckInDocument(Entity caseDocument);

        /// <summary>
        /// Gets the case document using filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>Case Documents</returns>
        CaseDocument[] GetCaseDocumentUsingFilter(Filter filter);

        /// <summary>
        /// Gets the document using filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>Documents Based on the Filter</returns>
        Document[] GetDocumentUsingFilter(Filter filter);

        /// <summary>
        /// Gets the linked cases.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Linked Cases</returns>
        IEnumerable<Case> GetLinkedCases(string identifier);

        /// <summary>
        /// Gets the linked cases.
        /// </summary>
        /// <param name="entity">case entity.</param>
        /// <returns>Linked Cases</returns>
        IEnumerable<Case> GetLinkedCases(ConnectWrapper.ConnectEntityService.Entity entity);

        /// <summary>
        /// Updates the specified case document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>updated case document</returns>
        Entity Update(Entity document);

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <param name="fileEntity">The file entity.</param>
        /// <returns>Document</returns>
        Document GetDocument(ConnectWrapper.ConnectEntityService.File fileEntity);
    }
}
