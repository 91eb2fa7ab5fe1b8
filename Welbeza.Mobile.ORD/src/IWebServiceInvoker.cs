/*
 * A web-service call is split into two steps: running a method on an ORDAppServiceClient, then
 * handling its asynchronous reply. A factory builds each invoker from a context, an endpoint and a
 * progress title.
 */
using System.ComponentModel;
using System.ServiceModel;

namespace Welbeza.Mobile.ORD
{
    /// <summary>
    /// Callback given the invoker, a service client and an error context.
    /// </summary>
    public delegate void InvokeWebMethodEvent(IWebServiceInvoker invoker, ORDAppServiceClient client, object errorContext);
    
    public interface IWebServiceInvoker
    {     
        bool InvokeDependingOnUI(bool ignoreSSLErrors, bool invokeOnBackground, InvokeWebMethodEvent invokeWebMethod);
        void HandleReply(AsyncCompletedEventArgs returnArgs, RetrieveResultFromArgs retrieveResultFromArgs,
                            HandleReplyEvent handleReply, HandleErrorEvent handleError, object errorContext);        
    }

    public interface IWebServiceInvokerFactory
    {
        IWebServiceInvoker CreateWebServiceInvoker(object context, EndpointAddress ed, string progressTitle);
    }
}
