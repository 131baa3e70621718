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
}
