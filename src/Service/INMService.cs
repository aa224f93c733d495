using System.ServiceModel;

namespace TimeKeeper.Agent.Service
{
    /// <summary>
    /// 로컬 보안 서비스(NMService) 계약: the operations the agent calls on the privileged local
    /// service.
    /// </summary>
    [ServiceContract(Namespace = "http://timekeeper.agent/service")]
    public interface INMService
    {
        [OperationContract]
        bool SetRegistryProtection(string mode);

        [OperationContract]
        bool SetProcessProtection(string YN);

        [OperationContract]
        bool SetFileProtection(string mode, string folderPath);

        [OperationContract]
        bool SetRegistry(string hive, string key, string name, string value, string kind);

        /// <summary>
        /// Answers JSON with "code" (0 = stopped) and "message".
        /// </summary>
        [OperationContract]
        string ServiceStop(string serviceName);
    }
}
