/*
 * Declares a one-operation WCF service contract that receives a text payload tagged with a
 * location, two user names and a message ID.
 */
namespace NoahBSOtherEnd
{
    using System.ServiceModel;


    [ServiceContract(Namespace = "http://himsa.org")]
    public interface INoahBusinessIntegrationWebOtherSideInterface
    {
        /// <summary>
        /// No Action is set, so WCF derives it from the namespace, contract and method names; the
        /// call is not one-way, so callers wait for an empty reply.
        /// </summary>
        [OperationContract]
        void DataFromNoah(string NoahLocation, string NoahUser, string BusinessSystemUser, int MessageID, string data);
    }
}
