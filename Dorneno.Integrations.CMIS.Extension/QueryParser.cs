/*
 * Turns a CMIS-style query statement into a paging and filter object for the Connect entity
 * service. ProcessQuery takes the object type from the text after "from", stores it per thread in
 * ObjectType, and asks WSMappingHelper for that type's field mappings. It builds a lookup from
 * query names to Connect property names out of that mapping XML. It then scans the where clause
 * for mapped names, turning each into one condition, with ReformatObjectIds rewriting the operand.
 */
namespace Dorneno.Integrations.CMIS.Extension
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using ConnectWrapper.ConnectEntityService;

    public static class QueryParser
    {
        static readonly ILog Logger = LogManager.GetLogger(typeof(QueryParser));

        /// <summary>
        /// The attribute goes on the backing field, so each thread sees its own object type from
        /// its last ProcessQuery call.
        /// </summary>
        [field: ThreadStatic]
        public static string ObjectType { get; set; }

        /// <summary>
        /// Strips every occurrence of the three prefixes anywhere in the operand; propName is the
        /// mapped Connect property name, not the query name.
        /// </summary>
        static string ReformatObjectIds(string propName, string operand)
        {
            var queryString = operand
                            .Replace("CASE_", string.Empty)
                            .Replace("CASETYPE_", string.Empty)
                            .Replace("DOCUMENT_", string.Empty);

            // For EXTERNALID the quotes are trimmed and the value is re-quoted with a prefix, e.g.
            // 'DOCUMENT_7' becomes '7', then 'RGBZ_7'.
            if (string.Compare(propName, "EXTERNALID", System.StringComparison.OrdinalIgnoreCase) == 0)
            {//#524585 - Duplicate ID while creating a case object (configurable behavior based on the mapping)
                queryString = $"'RGBZ_{queryString.Trim('\'')}'";
            }
            Logger.DebugFormat("Operand: {0}", queryString); 
            return queryString;
        }

        public static Filter ProcessQuery(string statement, string maxItems, string skipCount)
        {
            Logger.DebugFormat("ProcessQuery: Start");

            // The whitespace on both sides keeps "where" inside a longer word from splitting, and
            // the limit of 2 cuts only at the first match.
            var whereSeparators = new Regex(@"\swhere\s", RegexOptions.IgnoreCase);
            var whereSplits = whereSeparators.Split(statement, 2);
            whereSplits[0] = whereSplits[0].TrimEnd();
            var dataPart = string.Empty;
            var fromSeparators = new Regex(@"\sfrom\s", RegexOptions.IgnoreCase);
            if (whereSplits.Length > 1)
            {
                dataPart = whereSplits[1].TrimEnd();
            }
            //Find ObjectType
            ObjectType = fromSeparators.Split(whereSplits[0], 2)[1].Trim();

            var queryDictionary = new Dictionary<string, string>();

            var condition = new FilterConditionSQL();
            var filter = new Filter();
            var filterConditions = new List<IFilterCondition>();
            // Unparsable values leave zero, e.g. maxItems "10" and skipCount "20" give StartRecord
            // 20 and EndRecord 31.
            if (!string.IsNullOrWhiteSpace(maxItems))
            {
                int nMaxItems = 0, nStartRecord = 0;
                int.TryParse(maxItems, out nMaxItems);
                int.TryParse(skipCount, out nStartRecord);
                var endRecord = nStartRecord + nMaxItems;

                filter.StartRecord = nStartRecord;
                filter.EndRecord = endRecord + 1;
            }

            Logger.DebugFormat("ObjectType: {0}", ObjectType);
            // This call must come before reading WSMappingHelper.XmlDocument, which the loop below
            // uses for the mapping of this object type.
            WSMappingHelper.GetFieldMapppingContent(ObjectType);

            if (WSMappingHelper.XmlDocument != null)
            {
                var queryNodes = WSMappingHelper.XmlDocument.SelectNodes("/Mappings/Mapping");
                if (queryNodes != null)
                {
                    foreach (XmlNode item in queryNodes)
                    {
                        if (item.Attributes != null)
                        {
                            var queryName = item.Attributes["QueryName"].Value;
                            // When several mappings share a query name, the first one in document
                            // order wins.
                            if (queryName != null && !queryDictionary.ContainsKey(queryName))
                            {
                                var propertyName = item.Attributes["ConnectPropertyName"].Value;
                                if (propertyName != null)
                                {
                                    queryDictionary.Add(queryName, propertyName);
                                }
                            }
                        }
                    }
                }
            }
            Logger.Debug("Query set");
            if (!string.IsNullOrWhiteSpace(dataPart))
            {
                // Quoted literals stay single tokens even with spaces inside, so "name = 'a b'"
                // yields three tokens.
                var statementSplits = Regex.Matches(dataPart, @"'[^']*'|\S+").Cast<Match>().Select(m => m.Value).ToArray();

                var i = 0;
                foreach (var whereSplit in statementSplits)
                {
                    // A bare OR or NOT anywhere rejects the whole query, while quoted 'OR' does
                    // not match because it keeps its quotes.
                    if (string.Equals(whereSplit, "OR", StringComparison.OrdinalIgnoreCase) || string.Equals(whereSplit, "NOT", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new NotSupportedException($"'{whereSplit}' is not supported in a query.");
                    }

                    // A mapped name takes the next two tokens as operator and operand; unmapped
                    // tokens such as AND are passed over, and a name too near the end adds
                    // nothing.
                    if (queryDictionary.ContainsKey(whereSplit) && i + 2 < statementSplits.Length)
                    {
                        condition = new FilterConditionSQL()
                        {
                            PropertyName = queryDictionary[whereSplit],
                            PropertyFilter = statementSplits[i + 1] + " " + ReformatObjectIds(queryDictionary[whereSplit], statementSplits[i + 2])
                        };
                        Logger.DebugFormat("Conditions: {0}{1}", condition.PropertyName, condition.PropertyFilter);
                        filterConditions.Add(condition);
                    }
                    i++;
                }
                filter.FilterConditions = filterConditions;
            }

            Logger.DebugFormat("ProcessQuery: End");
            return filter;
        }
    }
}
