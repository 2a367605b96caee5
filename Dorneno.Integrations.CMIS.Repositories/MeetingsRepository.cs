namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using Dorneno.Integrations.CMIS.Extension;
    using Dorneno.Integrations.DornenoConnect;
    using BusinessExceptions;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// Repository class to interact with Meeting
    /// </summary>
    public class MeetingsRepository : IMeetingsRepository
    {
        /// <summary>
        /// The log
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MeetingsRepository));

        /// <summary>
        /// The connect service
        /// </summary>
        private readonly IConnectEntityService ConnectService;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeetingsRepository"/> class.
        /// </summary>
        /// <param name="ConnectService">The connect service.</param>
        public MeetingsRepository(IConnectEntityService ConnectService)
        {
            this.ConnectService = ConnectService;
        }

        /// <summary>
        /// Gets the meetings of a collection
        /// </summary>
        /// <param name="collectionIdentifier">The identifier.</param>
        /// <param name="maxItems">The maximum items.</param>
        /// <param name="skipCount">The skip count.</param>
        /// <returns>IEnumerable Meetings.</returns>
        public IEnumerable<Meeting> GetMeetings(string collectionIdentifier, int maxItems, int skipCount)
        {
            Logger.DebugFormat("Get CaseList : Start");

            if (string.IsNullOrWhiteSpace(collectionIdentifier))
            {
                throw new ArgumentNullException("identifier");
            }

            Logger.DebugFormat("Identifier={0}", collectionIdentifier);

            Filter countFilter = Utility.CreateCountFilter(maxItems, skipCount);
            var meetings = ConnectService.GetMeetingsFromCollection(collectionIdentifier, countFilter).ToList();
            Logger.DebugFormat("Get CaseList: End");
            return meetings;
        }

        /// <summary>
        /// Gets the Meetings.
        /// </summary>
        /// <param name="identifier">externalid.</param>
        /// <returns>Meetings.</returns>
        public Meeting GetMeeting(string identifier)
        {
            Logger.Debug("Get MeetingsType: Start");
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            Meeting meeting = null;
            meeting= this.ConnectService.GetMeeting(identifier);

            if (meeting == null || string.IsNullOrEmpty(meeting.DornenoUniqueID))
            {
                throw new Exception("Failed to retrive Meeting.");
            }
            Logger.Debug("Get CMeetingsType: End");
            return meeting;
        }

        /// <summary>
        /// Updates the specified Meeting.
        /// </summary>
        /// <param name="meetingEntity">The meeting entity.</param>
        /// <returns>updated Meeting entity.</returns>
        public Meeting Update(Meeting meetingEntity)
        {
            Logger.DebugFormat("Update : Start");
            Logger.DebugFormat("Identifier :{0}", meetingEntity.CollectionIdentifier);

            Meeting meeting = ConnectService.Update(meetingEntity) as Meeting;
            Logger.DebugFormat("Update : End");
            return meeting;
        }

        /// <summary>
        /// Adresses the linked child exists.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>False is there is no record.</returns>
        public bool ChildExists(string identifier)
        {
            bool exists = false;
            Meeting MeetingDetails = this.GetMeeting(identifier);
            Entity[] linkedEntities = this.ConnectService.GetLinkedEntities(MeetingDetails, "MEETING", MeetingDetails.CollectionIdentifier);
            if (null != linkedEntities && linkedEntities.Length != 0)
            {
                exists = true;
            }
            return exists;
        }

        /// <summary>
        /// Deletes the Meetings.
        /// </summary>
        /// <param name="identifier">Id to identify Meetings.</param>
        /// <returns>true(success) or false(faliure).</returns>
        public bool Delete(string identifier)
        {
            Logger.Debug("Delete Entity : Start");
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            Meeting meeting = this.GetMeeting(identifier);
            var deleteStatus = this.ConnectService.Delete(meeting);
            Logger.Debug("Delete Entity : End");
            return deleteStatus;
        }

        /// <summary>
        /// Creates the meeting.
        /// </summary>
        /// <param name="meeting">Meeting Entity.</param>
        /// <returns>Created Meeting or throws exception.</returns>
        public Meeting Insert(Entity meeting)
        {
            Logger.Debug("Insert Meeting: Start");
            if (meeting == null)
            {
                throw new ArgumentNullException("Meeting");
            }

            Meeting createdMeeting = null;
            Logger.DebugFormat("Identifier: {0}", meeting.Identifier);
            Logger.DebugFormat("ExternalID: {0}", meeting.ExternalId);
            try
            {
                createdMeeting = this.ConnectService.Insert(meeting) as Meeting;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE103107", new object[] { ex.Message });
            }

            Logger.Debug("Insert Meeting: End");
            return createdMeeting;
        }
    }
}
