/*
 * Each public method picks one date property and passes it to a shared builder, so the three
 * filters differ only in the property they compare.
 */
using ConnectWrapper.ConnectEntityService;
using System.Collections.Generic;

namespace Dorneno.Integrations.CMIS.Extension
{
    /// <summary>
    /// Filters on the entities created, updated or deleted after a change log token (yyyyMMddHHmmss).
    /// </summary>
    public static class ConnectFilter
    {
        public static Filter CreateFilter(string changeToken)
        {
            return ChangedAfter(Constants.DATECREATED, changeToken);
        }

        public static Filter UpdateFilter(string changeToken)
        {
            return ChangedAfter(Constants.DATEUPDATED, changeToken);
        }

        public static Filter DeleteFilter(string changeToken)
        {
            return ChangedAfter(Constants.DATEDELETED, changeToken);
        }

        /// <summary>
        /// The single condition is a strict greater-than, so an entity stamped exactly at the token
        /// is left out. Its empty NextOperator joins it to nothing further, and the token is passed
        /// through unchecked.
        /// </summary>
        private static Filter ChangedAfter(string propertyName, string changeToken)
        {
            return new Filter
            {
                FilterConditions = new List<IFilterCondition>
                {
                    new FilterCondition { PropertyName = propertyName, Operator = ">", PropertyValue = changeToken, NextOperator = string.Empty }
                }
            };
        }
    }
}
