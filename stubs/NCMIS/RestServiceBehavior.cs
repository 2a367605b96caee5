// Stands in for the NCMIS library's REST service (outside code): the hosting piece that gives its operations the
// HttpContext of their request, which Mono's WCF leaves null under ASP.NET (HOSTING.md), and answers their errors.
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;
using System.Xml.Linq;

namespace NCMIS.ServiceModel
{
    /// <summary>
    /// Sets HttpContext.Current for each call from Mono's request context (RequestContext → Context → Source); answers an
    /// error 500 with its message (Mono's own webHttp fault fails to write and takes the server down).
    /// </summary>
    public class RestServiceBehavior : IServiceBehavior, ICallContextInitializer, IErrorHandler
    {
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                channelDispatcher.ErrorHandlers.Add(this);
                foreach (var endpointDispatcher in channelDispatcher.Endpoints)
                {
                    foreach (var operation in endpointDispatcher.DispatchRuntime.Operations)
                    {
                        operation.CallContextInitializers.Add(this);
                    }
                }
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            var previous = HttpContext.Current;
            var request = OperationContext.Current.RequestContext;
            var context = request?.GetType().GetProperty("Context")?.GetValue(request);
            HttpContext.Current = context?.GetType().GetProperty("Source")?.GetValue(context) as HttpContext;
            return previous;
        }

        public void AfterInvoke(object correlationState)
        {
            HttpContext.Current = (HttpContext)correlationState;
        }

        public bool HandleError(Exception error)
        {
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            fault = Message.CreateMessage(version, null, new XElement("error", error.Message));
            fault.Properties[HttpResponseMessageProperty.Name] = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.InternalServerError };
        }
    }

    public class RestServiceBehaviorElement : BehaviorExtensionElement
    {
        public override Type BehaviorType => typeof(RestServiceBehavior);

        protected override object CreateBehavior()
        {
            return new RestServiceBehavior();
        }
    }
}
