namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Contains operations to perform case entity
    /// </summary>
    public interface ICaseRepository
    {

        IEnumerable<Case> Get(string identifier, int maxItems, int skipCount);

        /// <summary>
        /// Gets the specified id.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Case</returns>
        Case GetCase(string identifier);

        /// <summary>
        /// Creates the case.
        /// </summary>
        /// <param name="_case">Case Entity.</param>
        /// <returns>Created Case or throws exception.</returns>
        Case Insert(Entity _case);

        /// <summary>
        /// Links to case.
        /// </summary>
        /// <param name="_case">Case.</param>
        /// <param name="caseType">Type of the case.</param>
        /// <returns>returns true(success) or false(faliure).</returns>
        bool LinkToCaseType(Case _case, CaseType caseType);

        /// <summary>
        /// Links to document.
        /// </summary>
        /// <param name="_case">The case.</param>
        /// <param name="document">The document.</param>
        /// <returns>returns true(success) or false(faliure).</returns>
        bool LinkToDocument(Case _case, Document document);

        /// <summary>
        /// uns the link document.
        /// </summary>
        /// <param name="_case">The case.</param>
        /// <param name="document">The document.</param>
        /// <returns>true(success) or false(faliure).</returns>
        bool UnLinkDocument(Case _case, Document document);

        /// <summary>
        /// Deletes the case.
        /// </summary>
        /// <param name="identifier">Id to identify Case.</param>
        /// <returns>true(success) or false(faliure).</returns>
        bool Delete(string identifier);

        /// <summary>
        /// Gets the collections.
        /// </summary>
        /// <returns>Case Collections.</returns>
        DataTable GetCollectionIdentifiers();

        /// <summary>
        /// Updates the specified case.
        /// </summary>
        /// <param name="caseEntity">The case entity.</param>
        /// <returns>updated case entity.</returns>
        Case Update(Entity caseEntity);

        /// <summary>
        /// Gets the cases using filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>Cases.</returns>
        Case[] GetCasesUsingFilter(Filter filter);

        /// <summary>
        /// Adresses the linked child exists.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>False is there is no record.</returns>
        bool ChildExists(string identifier);

        /// <summary>
        /// Gets the linked entity.
        /// </summary>
        /// <param name="_case">The case.</param>
        /// <returns>linked entity.</returns>
        Entity GetLinkedEntity(Case _case);
    }
}
