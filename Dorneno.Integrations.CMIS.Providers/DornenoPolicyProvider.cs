/*
 * Answers applied-policy queries without consulting any repository: the result is always a list
 * holding one object built by DornenoFactory, whatever the object id or filter.
 */
using NCMIS;
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using NCMIS.Provider;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration.Provider;
using System.Runtime.ExceptionServices;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoPolicyProvider : PolicyProviderBase
    {
        public override void ApplyPolicy(string repositoryId, string policyId, string objectId)
        {
        }

        public override void RemovePolicy(string repositoryId, string policyId, string objectId)
        {
        }

        public override CmisObjects GetAppliedPolicies(string repositoryId, string objectId, string filter)
        {            
            var cmisObject = DornenoFactory.CreateCmisObject();
            // The single object is wrapped in an array and then a List, because CmisObjects takes
            // a list.
            return new CmisObjects(new List<CmisObject>(new[] { cmisObject }));
        }
    }
}
