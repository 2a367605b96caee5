/*
 * Converts the web-service folder navigation types into NCMIS pathed objects. A list of
 * objects-in-folder becomes a PathedCmisObjectList, and each of its entries becomes a
 * PathedCmisObject. A container becomes a PathedCmisObjectContainer whose children are converted
 * recursively. The wrapped object itself is converted by the cmisObjectType extension in
 * ObjectTypeExtension.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using NCMIS.ObjectModel;
using System.Linq;

namespace NCMISExtension
{
    public static class NavigationTypeExtensions
    {
        public static PathedCmisObjectList ToNCMISEntity(this cmisObjectInFolderListType cmisObjectInFolderListType)
        {
            return new PathedCmisObjectList()
            {
                HasMoreItems = cmisObjectInFolderListType.hasMoreItems,
                NumItems = cmisObjectInFolderListType.numItems,
                Objects = cmisObjectInFolderListType.objects?.Select(o => o.ToNCMISEntity()).ToArray() ?? new PathedCmisObject[0]
            };
        }

        public static PathedCmisObject ToNCMISEntity(this cmisObjectInFolderType cmisObjectInFolderType)
        {
            return new PathedCmisObject()
            {
                Object = cmisObjectInFolderType.@object.ToNCMISEntity(),
                RelativePathSegment = cmisObjectInFolderType.pathSegment
            };
        }

        public static PathedCmisObjectContainer ToNCMISEntity(this cmisObjectInFolderContainerType cmisObjectInFolderContainerType)
        {
            var pathedCmisObjectContainer = new PathedCmisObjectContainer()
            {
                ObjectInFolder = cmisObjectInFolderContainerType.objectInFolder?.ToNCMISEntity()
            };

            // Children stays at its default when the source has no children array or an empty one.
            // Otherwise each child container goes through this same method, which recurses down
            // the tree.
            if (cmisObjectInFolderContainerType.children != null && cmisObjectInFolderContainerType.children.Any())
                pathedCmisObjectContainer.Children = cmisObjectInFolderContainerType.children.Select(c => c.ToNCMISEntity()).ToArray();

            return pathedCmisObjectContainer;
        }
    }
}
