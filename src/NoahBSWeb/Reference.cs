namespace NoahBSOtherEnd.NoahBSWeb {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationType", Namespace="http://schemas.datacontract.org/2004/07/NOAHBSIntegServerDBCore")]
    public enum ConfigurationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServiceDefConfiguration = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServiceImportSettingsConfiguration = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServiceExportSettingsConfiguration = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServiceMetaDataAssemblyConfiguration = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServiceEMailSettingsConfiguration = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServiceDBSettingsConfiguration = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoahWebServicePatientRecordTransfer = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://himsa.org", ConfigurationName="NoahBSWeb.INoahBusinessIntegrationWebInterface")]
    public interface INoahBusinessIntegrationWebInterface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportPatients", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportPatientsResponse")]
        void ImportPatients(string NoahLocation, string BusinessSystemUserId, string data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportPatients", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportPatientsResponse")]
        System.IAsyncResult BeginImportPatients(string NoahLocation, string BusinessSystemUserId, string data, System.AsyncCallback callback, object asyncState);
        
        void EndImportPatients(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/PatientUpdate", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/PatientUpdateResponse")]
        void PatientUpdate(string OldBusinessSystemPatientId, string BusinessSystemPatientId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/PatientUpdate", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/PatientUpdateResponse")]
        System.IAsyncResult BeginPatientUpdate(string OldBusinessSystemPatientId, string BusinessSystemPatientId, System.AsyncCallback callback, object asyncState);
        
        void EndPatientUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportConfigurationSettings", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportConfigurationSettingsRespo" +
            "nse")]
        void ImportConfigurationSettings(ConfigurationType cfgType, string data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportConfigurationSettings", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/ImportConfigurationSettingsRespo" +
            "nse")]
        System.IAsyncResult BeginImportConfigurationSettings(ConfigurationType cfgType, string data, System.AsyncCallback callback, object asyncState);
        
        void EndImportConfigurationSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/DoQuery", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/DoQueryResponse")]
        string DoQuery(string BusinessSystemUserId, string data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/DoQuery", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/DoQueryResponse")]
        System.IAsyncResult BeginDoQuery(string BusinessSystemUserId, string data, System.AsyncCallback callback, object asyncState);
        
        string EndDoQuery(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/CancelJob", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/CancelJobResponse")]
        bool CancelJob(string jobid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/CancelJob", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/CancelJobResponse")]
        System.IAsyncResult BeginCancelJob(string jobid, System.AsyncCallback callback, object asyncState);
        
        bool EndCancelJob(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/HaltTransmitter", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/HaltTransmitterResponse")]
        void HaltTransmitter(bool bHalt);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/HaltTransmitter", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/HaltTransmitterResponse")]
        System.IAsyncResult BeginHaltTransmitter(bool bHalt, System.AsyncCallback callback, object asyncState);
        
        void EndHaltTransmitter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/GetImageOfData", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/GetImageOfDataResponse")]
        string GetImageOfData(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/GetImageOfData", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/GetImageOfDataResponse")]
        System.IAsyncResult BeginGetImageOfData(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties, System.AsyncCallback callback, object asyncState);
        
        string EndGetImageOfData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/RequestWSIConformanceLevel", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/RequestWSIConformanceLevelRespo" +
            "nse")]
        int RequestWSIConformanceLevel(int requestlevel);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/RequestWSIConformanceLevel", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/RequestWSIConformanceLevelRespo" +
            "nse")]
        System.IAsyncResult BeginRequestWSIConformanceLevel(int requestlevel, System.AsyncCallback callback, object asyncState);
        
        int EndRequestWSIConformanceLevel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/Resend", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/ResendResponse")]
        bool Resend(string jobid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/Resend", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/ResendResponse")]
        System.IAsyncResult BeginResend(string jobid, System.AsyncCallback callback, object asyncState);
        
        bool EndResend(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessIntegrationWebInterface/Status", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/StatusResponse")]
        JobStatus[] Status(string jobid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://himsa.org/INoahBusinessIntegrationWebInterface/Status", ReplyAction="http://himsa.org/INoahBusinessIntegrationWebInterface/StatusResponse")]
        System.IAsyncResult BeginStatus(string jobid, System.AsyncCallback callback, object asyncState);
        
        JobStatus[] EndStatus(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DoQueryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DoQueryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CancelJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CancelJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetImageOfDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetImageOfDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestWSIConformanceLevelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestWSIConformanceLevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ResendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ResendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class StatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public StatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public JobStatus[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((JobStatus[])(this.results[0]));
            }
        }
    }
}
