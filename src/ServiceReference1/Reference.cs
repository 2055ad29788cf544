namespace ServiceReference1
{
    using System;
    using System.ComponentModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.MSad")]
    public interface MSad
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MSad/GetTen", ReplyAction="http://tempuri.org/MSad/GetTenResponse")]
        System.Threading.Tasks.Task<ServiceReference1.GetTenResponse> GetTenAsync(ServiceReference1.GetTenRequest request);
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ADInputParam", Namespace="http://schemas.datacontract.org/2004/07/MSad")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/MSad")]
    public partial class ADInputParam
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email1 { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email2 { get; set; }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTen", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTenRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference1.ADInputParam request;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTenResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTenResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string response;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public class MSadClient : System.ServiceModel.ClientBase<ServiceReference1.MSad>, ServiceReference1.MSad
    {
        public MSadClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference1.GetTenResponse> ServiceReference1.MSad.GetTenAsync(ServiceReference1.GetTenRequest request)
        {
            return base.Channel.GetTenAsync(request);
        }
        public System.Threading.Tasks.Task<ServiceReference1.GetTenResponse> GetTenAsync(ServiceReference1.ADInputParam request)
        {
            ServiceReference1.GetTenRequest inValue = new ServiceReference1.GetTenRequest();
            inValue.request = request;
            return ((ServiceReference1.MSad)(this)).GetTenAsync(inValue);
        }
    }
}
