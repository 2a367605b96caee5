namespace Dorneno.Integrations.CMIS.Repositories
{
    /// <summary>
    /// Contains definition of all Repositories
    /// </summary>
    public interface IRepositoryFactory
    {
        /// <summary>
        /// Gets the case type repository.
        /// </summary>
        /// <value>
        /// The case type repository.
        /// </value>
        ICaseTypeRepository CaseTypeRepository { get; }

        /// <summary>
        /// Gets the case repository.
        /// </summary>
        /// <value>
        /// The case repository.
        /// </value>
        ICaseRepository CaseRepository { get; }

        /// <summary>
        /// Gets the document repository.
        /// </summary>
        /// <value>
        /// The document repository.
        /// </value>
        IDocumentRepository DocumentRepository { get; }
        
        /// <summary>
        /// Gets the file repository.
        /// </summary>
        /// <value>
        /// The file repository.
        /// </value>
        IFileRepository FileRepository { get; }

        /// <summary>
        /// Gets the type of the address repository.
        /// </summary>
        /// <value>
        /// The type of the address repository.
        /// </value>
        IAddressRepository AddressRepository { get; }

        /// <summary>
        /// Gets the meeting repository.
        /// </summary>
        /// <value>
        /// The meeting repository.
        /// </value>
        IMeetingsRepository MeetingRepository { get; }

        /// <summary>
        /// Gets the generic document repository.
        /// </summary>
        /// <value>
        /// The generic document repository.
        /// </value>
        IGenericDocumentRepository GenericDocumentRepository { get; }

        /// <summary>
        /// Gets the generic repository.
        /// </summary>
        /// <value>
        /// The generic repository.
        /// </value>
        IGenericRepository GenericRepository { get; }


        /// <summary>
        /// Gets the folder repository.
        /// </summary>
        /// <value>
        /// The folder repository.
        /// </value>
        IFolderRepository FolderRepository { get; }
    }
}
