namespace NoahBSOtherEnd.NoahBSWeb {
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NoahBusinessIntegrationWebInterfaceClient : System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>, INoahBusinessIntegrationWebInterface {
        
    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginImportPatientsDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndImportPatientsDelegate;

    private System.Threading.SendOrPostCallback onImportPatientsCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginPatientUpdateDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndPatientUpdateDelegate;

    private System.Threading.SendOrPostCallback onPatientUpdateCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginImportConfigurationSettingsDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndImportConfigurationSettingsDelegate;

    private System.Threading.SendOrPostCallback onImportConfigurationSettingsCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginDoQueryDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndDoQueryDelegate;

    private System.Threading.SendOrPostCallback onDoQueryCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginCancelJobDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndCancelJobDelegate;

    private System.Threading.SendOrPostCallback onCancelJobCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginHaltTransmitterDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndHaltTransmitterDelegate;

    private System.Threading.SendOrPostCallback onHaltTransmitterCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginGetImageOfDataDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndGetImageOfDataDelegate;

    private System.Threading.SendOrPostCallback onGetImageOfDataCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginRequestWSIConformanceLevelDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndRequestWSIConformanceLevelDelegate;

    private System.Threading.SendOrPostCallback onRequestWSIConformanceLevelCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginResendDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndResendDelegate;

    private System.Threading.SendOrPostCallback onResendCompletedDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate onBeginStatusDelegate;

    private System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate onEndStatusDelegate;

    private System.Threading.SendOrPostCallback onStatusCompletedDelegate;

    public NoahBusinessIntegrationWebInterfaceClient() {
        }
        
        public NoahBusinessIntegrationWebInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NoahBusinessIntegrationWebInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NoahBusinessIntegrationWebInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NoahBusinessIntegrationWebInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportPatientsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PatientUpdateCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ImportConfigurationSettingsCompleted;

        public event System.EventHandler<DoQueryCompletedEventArgs> DoQueryCompleted;

        public event System.EventHandler<CancelJobCompletedEventArgs> CancelJobCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> HaltTransmitterCompleted;

        public event System.EventHandler<GetImageOfDataCompletedEventArgs> GetImageOfDataCompleted;

        public event System.EventHandler<RequestWSIConformanceLevelCompletedEventArgs> RequestWSIConformanceLevelCompleted;

        public event System.EventHandler<ResendCompletedEventArgs> ResendCompleted;

        public event System.EventHandler<StatusCompletedEventArgs> StatusCompleted;

        public void ImportPatients(string NoahLocation, string BusinessSystemUserId, string data) {
            base.Channel.ImportPatients(NoahLocation, BusinessSystemUserId, data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportPatients(string NoahLocation, string BusinessSystemUserId, string data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportPatients(NoahLocation, BusinessSystemUserId, data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportPatients(System.IAsyncResult result) {
            base.Channel.EndImportPatients(result);
        }
        
        private System.IAsyncResult OnBeginImportPatients(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string NoahLocation = ((string)(inValues[0]));
            string BusinessSystemUserId = ((string)(inValues[1]));
            string data = ((string)(inValues[2]));
            return this.BeginImportPatients(NoahLocation, BusinessSystemUserId, data, callback, asyncState);
        }
        
        private object[] OnEndImportPatients(System.IAsyncResult result) {
            this.EndImportPatients(result);
            return null;
        }
        
        private void OnImportPatientsCompleted(object state) {
            if ((this.ImportPatientsCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportPatientsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportPatientsAsync(string NoahLocation, string BusinessSystemUserId, string data) {
            this.ImportPatientsAsync(NoahLocation, BusinessSystemUserId, data, null);
        }
        
        public void ImportPatientsAsync(string NoahLocation, string BusinessSystemUserId, string data, object userState) {
            if ((this.onBeginImportPatientsDelegate == null)) {
                this.onBeginImportPatientsDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginImportPatients);
            }
            if ((this.onEndImportPatientsDelegate == null)) {
                this.onEndImportPatientsDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndImportPatients);
            }
            if ((this.onImportPatientsCompletedDelegate == null)) {
                this.onImportPatientsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportPatientsCompleted);
            }
            base.InvokeAsync(this.onBeginImportPatientsDelegate, new object[] {
                        NoahLocation,
                        BusinessSystemUserId,
                        data}, this.onEndImportPatientsDelegate, this.onImportPatientsCompletedDelegate, userState);
        }
        
        public void PatientUpdate(string OldBusinessSystemPatientId, string BusinessSystemPatientId) {
            base.Channel.PatientUpdate(OldBusinessSystemPatientId, BusinessSystemPatientId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPatientUpdate(string OldBusinessSystemPatientId, string BusinessSystemPatientId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPatientUpdate(OldBusinessSystemPatientId, BusinessSystemPatientId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPatientUpdate(System.IAsyncResult result) {
            base.Channel.EndPatientUpdate(result);
        }
        
        private System.IAsyncResult OnBeginPatientUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string OldBusinessSystemPatientId = ((string)(inValues[0]));
            string BusinessSystemPatientId = ((string)(inValues[1]));
            return this.BeginPatientUpdate(OldBusinessSystemPatientId, BusinessSystemPatientId, callback, asyncState);
        }
        
        private object[] OnEndPatientUpdate(System.IAsyncResult result) {
            this.EndPatientUpdate(result);
            return null;
        }
        
        private void OnPatientUpdateCompleted(object state) {
            if ((this.PatientUpdateCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.PatientUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PatientUpdateAsync(string OldBackendSystemPatientId, string BackendSystemPatientId) {
            this.PatientUpdateAsync(OldBackendSystemPatientId, BackendSystemPatientId, null);
        }
        
        public void PatientUpdateAsync(string OldBackendSystemPatientId, string BackendSystemPatientId, object userState) {
            if ((this.onBeginPatientUpdateDelegate == null)) {
                this.onBeginPatientUpdateDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginPatientUpdate);
            }
            if ((this.onEndPatientUpdateDelegate == null)) {
                this.onEndPatientUpdateDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndPatientUpdate);
            }
            if ((this.onPatientUpdateCompletedDelegate == null)) {
                this.onPatientUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPatientUpdateCompleted);
            }
            base.InvokeAsync(this.onBeginPatientUpdateDelegate, new object[] {
                        OldBackendSystemPatientId,
                        BackendSystemPatientId}, this.onEndPatientUpdateDelegate, this.onPatientUpdateCompletedDelegate, userState);
        }
        
        public void ImportConfigurationSettings(ConfigurationType cfgType, string data) {
            base.Channel.ImportConfigurationSettings(cfgType, data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportConfigurationSettings(ConfigurationType cfgType, string data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportConfigurationSettings(cfgType, data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndImportConfigurationSettings(System.IAsyncResult result) {
            base.Channel.EndImportConfigurationSettings(result);
        }
        
        private System.IAsyncResult OnBeginImportConfigurationSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ConfigurationType cfgType = ((ConfigurationType)(inValues[0]));
            string data = ((string)(inValues[1]));
            return this.BeginImportConfigurationSettings(cfgType, data, callback, asyncState);
        }
        
        private object[] OnEndImportConfigurationSettings(System.IAsyncResult result) {
            this.EndImportConfigurationSettings(result);
            return null;
        }
        
        private void OnImportConfigurationSettingsCompleted(object state) {
            if ((this.ImportConfigurationSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportConfigurationSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportConfigurationSettingsAsync(ConfigurationType cfgType, string data) {
            this.ImportConfigurationSettingsAsync(cfgType, data, null);
        }
        
        public void ImportConfigurationSettingsAsync(ConfigurationType cfgType, string data, object userState) {
            if ((this.onBeginImportConfigurationSettingsDelegate == null)) {
                this.onBeginImportConfigurationSettingsDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginImportConfigurationSettings);
            }
            if ((this.onEndImportConfigurationSettingsDelegate == null)) {
                this.onEndImportConfigurationSettingsDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndImportConfigurationSettings);
            }
            if ((this.onImportConfigurationSettingsCompletedDelegate == null)) {
                this.onImportConfigurationSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportConfigurationSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginImportConfigurationSettingsDelegate, new object[] {
                        cfgType,
                        data}, this.onEndImportConfigurationSettingsDelegate, this.onImportConfigurationSettingsCompletedDelegate, userState);
        }
        
        public string DoQuery(string BusinessSystemUserId, string data) {
            return base.Channel.DoQuery(BusinessSystemUserId, data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoQuery(string BusinessSystemUserId, string data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoQuery(BusinessSystemUserId, data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndDoQuery(System.IAsyncResult result) {
            return base.Channel.EndDoQuery(result);
        }
        
        private System.IAsyncResult OnBeginDoQuery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string BusinessSystemUserId = ((string)(inValues[0]));
            string data = ((string)(inValues[1]));
            return this.BeginDoQuery(BusinessSystemUserId, data, callback, asyncState);
        }
        
        private object[] OnEndDoQuery(System.IAsyncResult result) {
            string retVal = this.EndDoQuery(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDoQueryCompleted(object state) {
            if ((this.DoQueryCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.DoQueryCompleted(this, new DoQueryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoQueryAsync(string BusinessSystemUserId, string data) {
            this.DoQueryAsync(BusinessSystemUserId, data, null);
        }
        
        public void DoQueryAsync(string BusinessSystemUserId, string data, object userState) {
            if ((this.onBeginDoQueryDelegate == null)) {
                this.onBeginDoQueryDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginDoQuery);
            }
            if ((this.onEndDoQueryDelegate == null)) {
                this.onEndDoQueryDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndDoQuery);
            }
            if ((this.onDoQueryCompletedDelegate == null)) {
                this.onDoQueryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoQueryCompleted);
            }
            base.InvokeAsync(this.onBeginDoQueryDelegate, new object[] {
                        BusinessSystemUserId,
                        data}, this.onEndDoQueryDelegate, this.onDoQueryCompletedDelegate, userState);
        }
        
        public bool CancelJob(string jobid) {
            return base.Channel.CancelJob(jobid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelJob(string jobid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelJob(jobid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCancelJob(System.IAsyncResult result) {
            return base.Channel.EndCancelJob(result);
        }
        
        private System.IAsyncResult OnBeginCancelJob(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jobid = ((string)(inValues[0]));
            return this.BeginCancelJob(jobid, callback, asyncState);
        }
        
        private object[] OnEndCancelJob(System.IAsyncResult result) {
            bool retVal = this.EndCancelJob(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelJobCompleted(object state) {
            if ((this.CancelJobCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelJobCompleted(this, new CancelJobCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelJobAsync(string jobid) {
            this.CancelJobAsync(jobid, null);
        }
        
        public void CancelJobAsync(string jobid, object userState) {
            if ((this.onBeginCancelJobDelegate == null)) {
                this.onBeginCancelJobDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginCancelJob);
            }
            if ((this.onEndCancelJobDelegate == null)) {
                this.onEndCancelJobDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndCancelJob);
            }
            if ((this.onCancelJobCompletedDelegate == null)) {
                this.onCancelJobCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelJobCompleted);
            }
            base.InvokeAsync(this.onBeginCancelJobDelegate, new object[] {
                        jobid}, this.onEndCancelJobDelegate, this.onCancelJobCompletedDelegate, userState);
        }
        
        public void HaltTransmitter(bool bHalt) {
            base.Channel.HaltTransmitter(bHalt);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHaltTransmitter(bool bHalt, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHaltTransmitter(bHalt, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndHaltTransmitter(System.IAsyncResult result) {
            base.Channel.EndHaltTransmitter(result);
        }
        
        private System.IAsyncResult OnBeginHaltTransmitter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            bool bHalt = ((bool)(inValues[0]));
            return this.BeginHaltTransmitter(bHalt, callback, asyncState);
        }
        
        private object[] OnEndHaltTransmitter(System.IAsyncResult result) {
            this.EndHaltTransmitter(result);
            return null;
        }
        
        private void OnHaltTransmitterCompleted(object state) {
            if ((this.HaltTransmitterCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.HaltTransmitterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HaltTransmitterAsync(bool bHalt) {
            this.HaltTransmitterAsync(bHalt, null);
        }
        
        public void HaltTransmitterAsync(bool bHalt, object userState) {
            if ((this.onBeginHaltTransmitterDelegate == null)) {
                this.onBeginHaltTransmitterDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginHaltTransmitter);
            }
            if ((this.onEndHaltTransmitterDelegate == null)) {
                this.onEndHaltTransmitterDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndHaltTransmitter);
            }
            if ((this.onHaltTransmitterCompletedDelegate == null)) {
                this.onHaltTransmitterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHaltTransmitterCompleted);
            }
            base.InvokeAsync(this.onBeginHaltTransmitterDelegate, new object[] {
                        bHalt}, this.onEndHaltTransmitterDelegate, this.onHaltTransmitterCompletedDelegate, userState);
        }
        
        public string GetImageOfData(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties) {
            return base.Channel.GetImageOfData(datatypecode, dataformatcode, publicdata, height, width, dpi, imagetype, regioncode, languagecode, additionalProperties);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetImageOfData(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageOfData(datatypecode, dataformatcode, publicdata, height, width, dpi, imagetype, regioncode, languagecode, additionalProperties, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetImageOfData(System.IAsyncResult result) {
            return base.Channel.EndGetImageOfData(result);
        }
        
        private System.IAsyncResult OnBeginGetImageOfData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int datatypecode = ((int)(inValues[0]));
            int dataformatcode = ((int)(inValues[1]));
            string publicdata = ((string)(inValues[2]));
            int height = ((int)(inValues[3]));
            int width = ((int)(inValues[4]));
            int dpi = ((int)(inValues[5]));
            string imagetype = ((string)(inValues[6]));
            int regioncode = ((int)(inValues[7]));
            int languagecode = ((int)(inValues[8]));
            Property[] additionalProperties = ((Property[])(inValues[9]));
            return this.BeginGetImageOfData(datatypecode, dataformatcode, publicdata, height, width, dpi, imagetype, regioncode, languagecode, additionalProperties, callback, asyncState);
        }
        
        private object[] OnEndGetImageOfData(System.IAsyncResult result) {
            string retVal = this.EndGetImageOfData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageOfDataCompleted(object state) {
            if ((this.GetImageOfDataCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.GetImageOfDataCompleted(this, new GetImageOfDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageOfDataAsync(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties) {
            this.GetImageOfDataAsync(datatypecode, dataformatcode, publicdata, height, width, dpi, imagetype, regioncode, languagecode, additionalProperties, null);
        }
        
        public void GetImageOfDataAsync(int datatypecode, int dataformatcode, string publicdata, int height, int width, int dpi, string imagetype, int regioncode, int languagecode, Property[] additionalProperties, object userState) {
            if ((this.onBeginGetImageOfDataDelegate == null)) {
                this.onBeginGetImageOfDataDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginGetImageOfData);
            }
            if ((this.onEndGetImageOfDataDelegate == null)) {
                this.onEndGetImageOfDataDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndGetImageOfData);
            }
            if ((this.onGetImageOfDataCompletedDelegate == null)) {
                this.onGetImageOfDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageOfDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageOfDataDelegate, new object[] {
                        datatypecode,
                        dataformatcode,
                        publicdata,
                        height,
                        width,
                        dpi,
                        imagetype,
                        regioncode,
                        languagecode,
                        additionalProperties}, this.onEndGetImageOfDataDelegate, this.onGetImageOfDataCompletedDelegate, userState);
        }
        
        public int RequestWSIConformanceLevel(int requestlevel) {
            return base.Channel.RequestWSIConformanceLevel(requestlevel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestWSIConformanceLevel(int requestlevel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestWSIConformanceLevel(requestlevel, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndRequestWSIConformanceLevel(System.IAsyncResult result) {
            return base.Channel.EndRequestWSIConformanceLevel(result);
        }
        
        private System.IAsyncResult OnBeginRequestWSIConformanceLevel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int requestlevel = ((int)(inValues[0]));
            return this.BeginRequestWSIConformanceLevel(requestlevel, callback, asyncState);
        }
        
        private object[] OnEndRequestWSIConformanceLevel(System.IAsyncResult result) {
            int retVal = this.EndRequestWSIConformanceLevel(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestWSIConformanceLevelCompleted(object state) {
            if ((this.RequestWSIConformanceLevelCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestWSIConformanceLevelCompleted(this, new RequestWSIConformanceLevelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestWSIConformanceLevelAsync(int requestlevel) {
            this.RequestWSIConformanceLevelAsync(requestlevel, null);
        }
        
        public void RequestWSIConformanceLevelAsync(int requestlevel, object userState) {
            if ((this.onBeginRequestWSIConformanceLevelDelegate == null)) {
                this.onBeginRequestWSIConformanceLevelDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginRequestWSIConformanceLevel);
            }
            if ((this.onEndRequestWSIConformanceLevelDelegate == null)) {
                this.onEndRequestWSIConformanceLevelDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndRequestWSIConformanceLevel);
            }
            if ((this.onRequestWSIConformanceLevelCompletedDelegate == null)) {
                this.onRequestWSIConformanceLevelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestWSIConformanceLevelCompleted);
            }
            base.InvokeAsync(this.onBeginRequestWSIConformanceLevelDelegate, new object[] {
                        requestlevel}, this.onEndRequestWSIConformanceLevelDelegate, this.onRequestWSIConformanceLevelCompletedDelegate, userState);
        }
        
        public bool Resend(string jobid) {
            return base.Channel.Resend(jobid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResend(string jobid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResend(jobid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResend(System.IAsyncResult result) {
            return base.Channel.EndResend(result);
        }
        
        private System.IAsyncResult OnBeginResend(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jobid = ((string)(inValues[0]));
            return this.BeginResend(jobid, callback, asyncState);
        }
        
        private object[] OnEndResend(System.IAsyncResult result) {
            bool retVal = this.EndResend(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResendCompleted(object state) {
            if ((this.ResendCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.ResendCompleted(this, new ResendCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResendAsync(string jobid) {
            this.ResendAsync(jobid, null);
        }
        
        public void ResendAsync(string jobid, object userState) {
            if ((this.onBeginResendDelegate == null)) {
                this.onBeginResendDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginResend);
            }
            if ((this.onEndResendDelegate == null)) {
                this.onEndResendDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndResend);
            }
            if ((this.onResendCompletedDelegate == null)) {
                this.onResendCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResendCompleted);
            }
            base.InvokeAsync(this.onBeginResendDelegate, new object[] {
                        jobid}, this.onEndResendDelegate, this.onResendCompletedDelegate, userState);
        }
        
        public JobStatus[] Status(string jobid) {
            return base.Channel.Status(jobid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStatus(string jobid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStatus(jobid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public JobStatus[] EndStatus(System.IAsyncResult result) {
            return base.Channel.EndStatus(result);
        }
        
        private System.IAsyncResult OnBeginStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string jobid = ((string)(inValues[0]));
            return this.BeginStatus(jobid, callback, asyncState);
        }
        
        private object[] OnEndStatus(System.IAsyncResult result) {
            JobStatus[] retVal = this.EndStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStatusCompleted(object state) {
            if ((this.StatusCompleted != null)) {
                System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.InvokeAsyncCompletedEventArgs)(state));
                this.StatusCompleted(this, new StatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StatusAsync(string jobid) {
            this.StatusAsync(jobid, null);
        }
        
        public void StatusAsync(string jobid, object userState) {
            if ((this.onBeginStatusDelegate == null)) {
                this.onBeginStatusDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.BeginOperationDelegate(this.OnBeginStatus);
            }
            if ((this.onEndStatusDelegate == null)) {
                this.onEndStatusDelegate = new System.ServiceModel.ClientBase<INoahBusinessIntegrationWebInterface>.EndOperationDelegate(this.OnEndStatus);
            }
            if ((this.onStatusCompletedDelegate == null)) {
                this.onStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStatusCompleted);
            }
            base.InvokeAsync(this.onBeginStatusDelegate, new object[] {
                        jobid}, this.onEndStatusDelegate, this.onStatusCompletedDelegate, userState);
        }
    }
}
