namespace NoahBSOtherEnd.NOAHBSPatientRecordTransferIntegServer {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://himsa.org", ConfigurationName="NOAHBSPatientRecordTransferIntegServer.INoahBusinessPatientRecordTransferInteface")]
    public interface INoahBusinessPatientRecordTransferInteface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessPatientRecordTransferInteface/PatientRecordTransfer", ReplyAction="http://himsa.org/INoahBusinessPatientRecordTransferInteface/PatientRecordTransferResponse" +
            "")]
        byte[] PatientRecordTransfer(string BusinessSystemPatientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://himsa.org/INoahBusinessPatientRecordTransferInteface/PatientRecordReceive", ReplyAction="http://himsa.org/INoahBusinessPatientRecordTransferInteface/PatientRecordReceiveResponse" +
            "")]
        int PatientRecordReceive(string NoahLocation, string BusinessSystemUserId, byte[] patientData);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class NoahBusinessPatientRecordTransferIntefaceClient : System.ServiceModel.ClientBase<INoahBusinessPatientRecordTransferInteface>, INoahBusinessPatientRecordTransferInteface {
        
        public NoahBusinessPatientRecordTransferIntefaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NoahBusinessPatientRecordTransferIntefaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public byte[] PatientRecordTransfer(string BusinessSystemPatientId) {
            return base.Channel.PatientRecordTransfer(BusinessSystemPatientId);
        }
        
        public int PatientRecordReceive(string NoahLocation, string BusinessSystemUserId, byte[] patientData) {
            return base.Channel.PatientRecordReceive(NoahLocation, BusinessSystemUserId, patientData);
        }
    }
}
