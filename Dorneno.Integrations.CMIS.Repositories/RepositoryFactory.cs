namespace Dorneno.Integrations.CMIS.Repositories
{
    /// <summary>
    /// Contains definition of all Repositories
    /// </summary>
    public class RepositoryFactory : IRepositoryFactory
    {
        private readonly RepositoryContext context;
        private ICaseRepository caseRepository;
        private ICaseTypeRepository caseTypeRepository;
        private IDocumentRepository documentRepository;
        private IFileRepository fileRepository;
        private IAddressRepository addressRepository;
        private IGenericDocumentRepository genericDocumentRepository;
        private IMeetingsRepository meetingRepository;
        private IGenericRepository genericRepository;
        private IFolderRepository folderRepository;

        public RepositoryFactory(RepositoryContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Gets the case repository.
        /// </summary>
        /// <value>
        /// The case repository.
        /// </value>
        public ICaseRepository CaseRepository
        {
            get
            {
                if (caseRepository == null)
                {
                    caseRepository = new CaseRepository(context.ConnectService);
                }

                return caseRepository;
            }
        }

        /// <summary>
        /// Gets the case type repository.
        /// </summary>
        /// <value>
        /// The case type repository.
        /// </value>
        public ICaseTypeRepository CaseTypeRepository
        {
            get
            {
                if (caseTypeRepository == null)
                {
                    caseTypeRepository = new CaseTypeRepository(context.ConnectService);
                }

                return caseTypeRepository;
            }
        }

        /// <summary>
        /// Gets the document repository.
        /// </summary>
        /// <value>
        /// The document repository.
        /// </value>
        public IDocumentRepository DocumentRepository
        {
            get
            {
                if (documentRepository == null)
                {
                    documentRepository = new DocumentRepository(context.ConnectService);
                }

                return documentRepository;
            }
        }

        /// <summary>
        /// Gets the generic document repository.
        /// </summary>
        /// <value>
        /// The generic document repository.
        /// </value>
        public IGenericDocumentRepository GenericDocumentRepository
        {
            get
            {
                return genericDocumentRepository ??
                    (genericDocumentRepository = new GenericDocumentRepository(context.ConnectService));
            }
        }
        /// <summary>
        /// Gets the file repository.
        /// </summary>
        /// <value>
        /// The file repository.
        /// </value>
        public IFileRepository FileRepository
        {
            get
            {
                if (fileRepository == null)
                {
                    fileRepository = new FileRepository(context.ConnectService);
                }

                return fileRepository;
            }
        }

        /// <summary>
        /// Gets the address repository.
        /// </summary>
        /// <value>
        /// The address repository.
        /// </value>
        public IAddressRepository AddressRepository
        {
            get
            {
                if (addressRepository == null)
                {
                    addressRepository = new AddressRepository(context.ConnectService);
                }

                return addressRepository;
            }
        }

        /// <summary>
        /// Gets the meeting repository.
        /// </summary>
        /// <value>
        /// The meeting repository.
        /// </value>
        public IMeetingsRepository MeetingRepository
        {
            get
            {
                if (meetingRepository == null)
                {
                    meetingRepository = new MeetingsRepository(context.ConnectService);
                }

                return meetingRepository;
            }
        }

        /// <summary>
        /// Gets the generic repository.
        /// </summary>
        /// <value>
        /// The generic repository.
        /// </value>
        public IGenericRepository GenericRepository
        {
            get
            {
                if (genericRepository == null)
                {
                    genericRepository = new GenericRepository(context.ConnectService);
                }

                return genericRepository;
            }
        }

        /// <summary>
        /// Gets the folder repository.
        /// </summary>
        /// <value>
        /// The folder repository.
        /// </value>
        public IFolderRepository FolderRepository
        {
            get
            {
                if (folderRepository == null)
                {
                    folderRepository = new FolderRepository(context.ConnectService);
                }

                return folderRepository;
            }
        }
    }
}
