namespace Dorneno.Integrations.CMIS.Extension
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using ConnectWrapper.ConnectEntityService;

    public static class QueryParser
    {
        static readonly ILog Logger = LogManager.GetLogger(typeof(QueryParser));

        public static string ObjectType { get; set; }

        static string ReformatObjectIds(string propName, string str)
        {
            var queryString = str
                            .Replace("CASE_", string.Empty)
                            .Replace("CASETYPE_", string.Empty)
                            .Replace("DOCUMENT_", string.Empty);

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

            string[] whereSeparators = new string[] { "where", "WHERE" };
            var whereSplits = statement.Split(whereSeparators, StringSplitOptions.None);
            whereSplits[0] = whereSplits[0].TrimEnd();
            var dataPart = string.Empty;
            string[] fromSeparators = new string[] { " from ", "FROM" };
            if (whereSplits.Length > 1)
            {
                dataPart = whereSplits[1].TrimEnd();
            }
            //Find ObjectType
            ObjectType = whereSplits[0].Split(fromSeparators, StringSplitOptions.None)[1].Trim();

            var queryDictionary = new Dictionary<string, string>();

            var condition = new FilterConditionSQL();
            var filter = new Filter();
            var filterConditions = new List<IFilterCondition>();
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
                var statementSplits = dataPart.Split(' ');

                var i = 0;
                foreach (var whereSplit in statementSplits)
                {
                    if (queryDictionary.ContainsKey(whereSplit))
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
