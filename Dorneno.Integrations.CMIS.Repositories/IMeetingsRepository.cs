namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using System.Collections.Generic;

    /// <summary>
    /// Interface
    /// </summary>
    public interface IMeetingsRepository
    {
        /// <summary>
        /// Get Meetings
        /// </summary>
        /// <param name="collectionIdentifier">Collection Identifier</param>
        /// <param name="maxItems">max Items</param>
        /// <param name="skipCount">skip count</param>
        /// <returns>returns meetings</returns>
        IEnumerable<Meeting> GetMeetings(string collectionIdentifier, int maxItems, int skipCount);

        /// <summary>
        /// Gets the MeetingsType.
        /// </summary>
        /// <param name="identifier">externalid.</param>
        /// <returns>MeetingsType</returns>
        Meeting GetMeeting(string identifier);

        /// <summary>
        /// Updates the specified Meeting Type.
        /// </summary>
        /// <param name="meetingEntity">The meeting.</param>
        /// <returns>updated Meeting entity.</returns>
        Meeting Update(Meeting meetingEntity);

        /// <summary>
        /// Creates the meeting.
        /// </summary>
        /// <param name="meeting">Meeting Entity.</param>
        /// <returns>Created Meeting or throws exception.</returns>
        Meeting Insert(Entity meeting);

        /// <summary>
        /// Adresses the linked child exists.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>False is there is no record.</returns>
        bool ChildExists(string identifier);

        /// <summary>
        /// Deletes the Meeting Type.
        /// </summary>
        /// <param name="identifier">Id to identify Meeting Type.</param>
        /// <returns>true(success) or false(faliure).</returns>
        bool Delete(string identifier);
    }
}
