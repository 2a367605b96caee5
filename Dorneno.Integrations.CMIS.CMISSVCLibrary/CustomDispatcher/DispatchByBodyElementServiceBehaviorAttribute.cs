using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Dorneno.Integrations.CMIS.CMISSVCLibrary.CustomDispatcher
{
    /// <summary>
    /// Chooses the operation by the qualified name of the first SOAP body element instead of the SOAPAction,
    /// which CMIS clients send empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DispatchByBodyElementServiceBehaviorAttribute : Attribute, IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers.OfType<ChannelDispatcher>())
            {
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    var router = new BodyElementRouter();
                    foreach (ServiceEndpoint endpoint in serviceDescription.Endpoints.Where(e =>
                        e.Contract.Name == endpointDispatcher.ContractName && e.Contract.Namespace == endpointDispatcher.ContractNamespace))
                    {
                        foreach (OperationDescription operation in endpoint.Contract.Operations)
                        {
                            MessageDescription request = operation.Messages[0];
                            if (!string.IsNullOrEmpty(request.Body.WrapperName))
                            {
                                router.Actions[new XmlQualifiedName(request.Body.WrapperName, request.Body.WrapperNamespace)] = request.Action;
                                router.Operations[request.Action] = operation.Name;
                            }
                        }
                    }

                    if (router.Operations.Count > 0)
                    {
                        endpointDispatcher.ContractFilter = new MatchAllMessageFilter();
                        endpointDispatcher.DispatchRuntime.OperationSelector = router;
                        endpointDispatcher.DispatchRuntime.MessageInspectors.Add(router);
                    }
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        /// <summary>
        /// Gives a request whose action names no operation the action of the operation its first body element names.
        /// Mono selects the operation after the message inspectors and keeps only their copy of the message, so the work
        /// is done there as well as in the selector.
        /// </summary>
        private class BodyElementRouter : IDispatchOperationSelector, IDispatchMessageInspector
        {
            public readonly Dictionary<XmlQualifiedName, string> Actions = new Dictionary<XmlQualifiedName, string>();
            public readonly Dictionary<string, string> Operations = new Dictionary<string, string>();

            public string SelectOperation(ref Message message)
            {
                string operation;
                return Operations.TryGetValue(Route(ref message), out operation) ? operation : string.Empty;
            }

            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                Route(ref request);
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState)
            {
                // Mono writes the action of a fault as a mustUnderstand header that SOAP 1.1 clients reject.
                reply.Headers.Action = null;
            }

            private string Route(ref Message message)
            {
                string action = message.Headers.Action ?? string.Empty;
                if (!Operations.ContainsKey(action))
                {
                    MessageBuffer buffer = message.CreateBufferedCopy(int.MaxValue);
                    message = buffer.CreateMessage();
                    using (XmlDictionaryReader body = buffer.CreateMessage().GetReaderAtBodyContents())
                    {
                        body.MoveToContent();
                        if (Actions.TryGetValue(new XmlQualifiedName(body.LocalName, body.NamespaceURI), out action))
                        {
                            message.Headers.Action = action;
                        }
                    }
                }
                return action ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// Registers the behavior in configuration (behaviorExtensions), where hosts that skip service attributes apply it.
    /// </summary>
    public class DispatchByBodyElementBehaviorElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(DispatchByBodyElementServiceBehaviorAttribute); }
        }

        protected override object CreateBehavior()
        {
            return new DispatchByBodyElementServiceBehaviorAttribute();
        }
    }
}
