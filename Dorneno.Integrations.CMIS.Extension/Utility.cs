using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.Configuration;
using System.IO;
using System.Web;

namespace Dorneno.Integrations.CMIS.Extension
{
    public static class Utility
    {
        /// <summary>
        /// Splits an object id "PREFIX_identifier" at its first '_'; an id without '_' is a prefix only (a root id).
        /// </summary>
        public static string GetIdentifierFromObject(this string objectId, out string prefix)
        {
            int index = objectId.IndexOf('_');
            if (index < 0)
            {
                prefix = objectId;
                return string.Empty;
            }
            prefix = objectId.Substring(0, index);
            return objectId.Substring(index + 1);
        }

        /// <summary>
        /// The object type of a folder with the given id prefix, whose first child type is the type created in it.
        /// </summary>
        public static string GetParentTypeByObjectPrefix(string prefix)
        {
            switch (prefix)
            {
                case Constants.ROOT_ID_ZAKEN: return Constants.OBJECTTYPEID_ZAKEN;
                case Constants.PREFIX_CASETYPE: return Constants.OBJECTTYPEID_ZAAKTYPE;
                case Constants.PREFIX_CASE: return Constants.OBJECTTYPEID_ZAAKFOLDER;
                case Constants.ROOT_ID_JOIN: return Constants.OBJECTTYPEID_JOIN;
                case Constants.ROOT_ID_MEETING: return Constants.OBJECTTYPEID_MEETING;
                case Constants.PREFIX_MEETINGCOLLECTION: return Constants.OBJECTTYPEID_MEETINGCOLLECTION;
                case Constants.PREFIX_MEETINGOBJECT: return Constants.OBJECTTYPEID_MEETINGOBJECT;
                case Constants.ROOT_ID_FOLDER: return Constants.OBJECTTYPEID_DEFAULTREPOSITORYFOLDER;
                case Constants.PREFIX_FOLDERCOLLECTION: return Constants.OBJECTTYPEID_FOLDERCOLLECTION;
                case Constants.PREFIX_FOLDEROBJECT: return Constants.OBJECTTYPEID_FOLDEROBJECT;
                default: return null;
            }
        }

        public static bool IsDocument(string prefix)
        {
            return prefix == Constants.PREFIX_DOCUMENT;
        }

        public static bool IsCase(string prefix)
        {
            return prefix == Constants.PREFIX_CASE;
        }

        /// <summary>
        /// Whether case documents are CASEDOCUMENT entities that carry their case, rather than DOCUMENT entities linked to it.
        /// </summary>
        public static bool IsCaseDocumentEnabled()
        {
            return AppSettingManager.GetBoolValue("CaseDocumentEnabled");
        }

        /// <summary>
        /// A paging filter: Connect returns the records from StartRecord up to EndRecord (exclusive); maxItems 0 reads all.
        /// </summary>
        public static Filter CreateCountFilter(int maxItems, int skipCount)
        {
            return new Filter
            {
                StartRecord = skipCount,
                EndRecord = maxItems > 0 ? skipCount + maxItems : 0
            };
        }

        public static string GetMimeType(string fileName)
        {
            return MimeMapping.GetMimeMapping(fileName ?? string.Empty);
        }

        public static byte[] ReadToEnd(this Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }

        public static int ConverToInt(this string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }
    }
}
