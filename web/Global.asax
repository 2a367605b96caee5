<%@ Application Inherits="Dorneno.Integrations.CMIS.CMISSVC.Global" %>
