// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using System;
using System.Linq;

namespace NCMIS
{
    public interface IRequestParameter
    {
    }
}

namespace NCMIS.OriginalPredefine
{
    public static class Common
    {
        public const string CmisCorePrefix = "http://docs.oasis-open.org/ns/cmis/core/200908/";
        public const string CmisMessagePrefix = "http://docs.oasis-open.org/ns/cmis/messaging/200908/";
    }
}

namespace NCMIS.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Turns a CMIS value into the name of its enum member: "none" into "None", "objectNotFound" into "ObjectNotFound".
        /// </summary>
        public static string ToPascalCase(this string value)
        {
            return string.Concat(value.Split(new[] { ' ', '_', '-', ':' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => char.ToUpperInvariant(part[0]) + part.Substring(1)));
        }
    }
}
