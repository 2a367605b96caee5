using NCMIS.ObjectModel;

namespace Dorneno.Integrations.CMIS.Providers
{
    /// <summary>
    /// Builds the empty answers the providers give for the CMIS services the Dorneno back end does not serve.
    /// </summary>
    public static class DornenoFactory
    {
        /// <summary>
        /// Called by the provider constructors; the answers are built per call, so there is nothing to prepare.
        /// </summary>
        public static void Initialize()
        {
        }

        public static CmisObject CreateCmisObject()
        {
            return new CmisObject() { Properties = new CmisProperties() { Items = new CmisProperty[0] } };
        }

        public static CmisObjectList CreateCmisObjectList()
        {
            return new CmisObjectList() { Objects = new CmisObject[0], HasMoreItems = false, NumItems = "0" };
        }

        public static CmisObjectList CreateCmisCheckedOutObjectList()
        {
            return CreateCmisObjectList();
        }

        public static CmisObjectList CreateCmisUnfiledObjectList()
        {
            return CreateCmisObjectList();
        }

        public static PathedCmisObjectContainer CreatePathedCmisObjectContainer()
        {
            return new PathedCmisObjectContainer() { ObjectInFolder = new PathedCmisObject() { Object = CreateCmisObject() } };
        }
    }
}
