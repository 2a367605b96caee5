using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.CMIS.Extension
{
    public static class FileExtension
    {
        public static cmisContentStreamType ToWSCmisContentStream(this File fileEntity, byte[] data)
        {
            WSMappingHelper.GetFieldMapppingContent("CONTENTSTREAM");

            return new cmisContentStreamType()
            {
                filename = fileEntity.FileName,
                length = data.Length.ToString(),
                mimeType = Utility.GetMimeType(fileEntity.FileName),
                stream = data
            };
        }

        public static File ToWSFile(this cmisObjectType cmisObject, CaseDocument document, cmisContentStreamType stream)
        {
            WSMappingHelper.GetFieldMapppingContent("CONTENTSTREAM");
            var file = new File();
            file.CollectionIdentifier = document.Identifier;//Identification of the document on ZAAKSYSTEM.
            file.ParentCollectionIdentifier = AppSettingManager.GetStringValue("DocumentCollectionIdentifier"); //Identifier of the document on SOURCE SYSTEM. Set the same as ZAAKSYSTEM.
            file.FileName = stream.filename; //Name of the file as on SOURCE SYSTEM.
            file.ParentEntityType = "CASEDOCUMENT";
            return file;
        }

        public static File ToWSFile(this cmisObjectType cmisObject, Document document, cmisContentStreamType stream)
        {
            WSMappingHelper.GetFieldMapppingContent("CONTENTSTREAM");
            var file = new File();
            file.CollectionIdentifier = document.Identifier;//Identification of the document on ZAAKSYSTEM.
            file.ParentCollectionIdentifier = AppSettingManager.GetStringValue("DocumentCollectionIdentifier"); //Identifier of the document on SOURCE SYSTEM. Set the same as ZAAKSYSTEM.
            file.FileName = stream.filename; //Name of the file as on SOURCE SYSTEM.
            file.ParentEntityType = "DOCUMENT";
            return file;
        }
    }
}
