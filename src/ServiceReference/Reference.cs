namespace ServiceReference
{
    using System;
    using System.ComponentModel;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public class BKRegClient : System.ServiceModel.ClientBase<ServiceReference.BKReg>, ServiceReference.BKReg
    {
        public BKRegClient() : 
                base(BKRegClient.GetDefaultBinding(), BKRegClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = ((ServiceReference.BKRegClient.EndpointConfiguration)EmbeddedResources.EmbeddedDataReader.ReadInt32(52)).ToString();
        }
        public BKRegClient(ServiceReference.BKRegClient.EndpointConfiguration endpointConfiguration) : 
                base(BKRegClient.GetBindingForEndpoint(endpointConfiguration), BKRegClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        public BKRegClient(ServiceReference.BKRegClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(BKRegClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        public BKRegClient(ServiceReference.BKRegClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(BKRegClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        public BKRegClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference.RegistrationResponse> ServiceReference.BKReg.RegistrationAsync(ServiceReference.RegistrationRequest request)
        {
            return base.Channel.RegistrationAsync(request);
        }
        public System.Threading.Tasks.Task<ServiceReference.RegistrationResponse> RegistrationAsync(ServiceReference.ReqInputParam request)
        {
            ServiceReference.RegistrationRequest inValue = new ServiceReference.RegistrationRequest();
            inValue.request = request;
            return ((ServiceReference.BKReg)(this)).RegistrationAsync(inValue);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference.CheckLicenseResponse> ServiceReference.BKReg.CheckLicenseAsync(ServiceReference.CheckLicenseRequest request)
        {
            return base.Channel.CheckLicenseAsync(request);
        }
        public System.Threading.Tasks.Task<ServiceReference.CheckLicenseResponse> CheckLicenseAsync(ServiceReference.ReqInputParam request)
        {
            ServiceReference.CheckLicenseRequest inValue = new ServiceReference.CheckLicenseRequest();
            inValue.request = request;
            return ((ServiceReference.BKReg)(this)).CheckLicenseAsync(inValue);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference.CheckUpdatesResponse> ServiceReference.BKReg.CheckUpdatesAsync(ServiceReference.CheckUpdatesRequest request)
        {
            return base.Channel.CheckUpdatesAsync(request);
        }
        public System.Threading.Tasks.Task<ServiceReference.CheckUpdatesResponse> CheckUpdatesAsync(ServiceReference.ReqInputParam request)
        {
            ServiceReference.CheckUpdatesRequest inValue = new ServiceReference.CheckUpdatesRequest();
            inValue.request = request;
            return ((ServiceReference.BKReg)(this)).CheckUpdatesAsync(inValue);
        }
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(ServiceReference.BKRegClient.EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == ServiceReference.BKRegClient.EndpointConfiguration.BKRegistration))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format(EmbeddedResources.EmbeddedStringReader.ReadString(1), endpointConfiguration));
        }
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(ServiceReference.BKRegClient.EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == ServiceReference.BKRegClient.EndpointConfiguration.BKRegistration))
            {
                return new System.ServiceModel.EndpointAddress(EmbeddedResources.EmbeddedStringReader.ReadString(197));
            }
            throw new System.InvalidOperationException(string.Format(EmbeddedResources.EmbeddedStringReader.ReadString(1), endpointConfiguration));
        }
        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return ServiceReference.BKRegClient.GetBindingForEndpoint((ServiceReference.BKRegClient.EndpointConfiguration)EmbeddedResources.EmbeddedDataReader.ReadInt32(44));
        }
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return ServiceReference.BKRegClient.GetEndpointAddress((ServiceReference.BKRegClient.EndpointConfiguration)EmbeddedResources.EmbeddedDataReader.ReadInt32(48));
        }
        public enum EndpointConfiguration
        {
            BKRegistration = 0,
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference.BKReg")]
    public interface BKReg
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BKReg/Registration", ReplyAction="http://tempuri.org/BKReg/RegistrationResponse")]
        System.Threading.Tasks.Task<ServiceReference.RegistrationResponse> RegistrationAsync(ServiceReference.RegistrationRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BKReg/CheckLicense", ReplyAction="http://tempuri.org/BKReg/CheckLicenseResponse")]
        System.Threading.Tasks.Task<ServiceReference.CheckLicenseResponse> CheckLicenseAsync(ServiceReference.CheckLicenseRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BKReg/CheckUpdates", ReplyAction="http://tempuri.org/BKReg/CheckUpdatesResponse")]
        System.Threading.Tasks.Task<ServiceReference.CheckUpdatesResponse> CheckUpdatesAsync(ServiceReference.CheckUpdatesRequest request);
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Registration", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RegistrationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference.ReqInputParam request;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegistrationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RegistrationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string response;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckLicense", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckLicenseRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference.ReqInputParam request;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckLicenseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckLicenseResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string response;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckUpdates", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckUpdatesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference.ReqInputParam request;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckUpdatesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckUpdatesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string response;
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReqInputParam", Namespace="http://schemas.datacontract.org/2004/07/BKRegistration")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/BKRegistration")]
    public partial class ReqInputParam
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Flag { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HDSr { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IntFlag { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicKey { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MCSr { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProdName { get; set; }
    }
}
