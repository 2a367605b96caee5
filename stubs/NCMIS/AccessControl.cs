// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
namespace NCMIS.AccessControl
{
    public class AccessControlList
    {
        public AccessControlEntry[] Permissions { get; set; }
    }

    public class AccessControlEntry
    {
        public AccessControlPrincipal Principal { get; set; }

        public string[] Permissions { get; set; }

        public bool Direct { get; set; }
    }

    public class AccessControlPrincipal
    {
        public string PrincipalId { get; set; }
    }

    public class Acl
    {
    }
}
