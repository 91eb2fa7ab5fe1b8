[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/CAIS", ConfigurationName="IORDAppService")]
public interface IORDAppService
{

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/CAIS/IORDAppService/ValidateUser", ReplyAction="http://www.vendor.example/CAIS/IORDAppService/ValidateUserResponse")]
    System.IAsyncResult BeginValidateUser(string userName, string encryptedPassword, bool createACSession, string languageCode, System.AsyncCallback callback, object asyncState);

    string EndValidateUser(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/CAIS/IORDAppService/ApplyData", ReplyAction="http://www.vendor.example/CAIS/IORDAppService/ApplyDataResponse")]
    System.IAsyncResult BeginApplyData(string command, System.AsyncCallback callback, object asyncState);

    string EndApplyData(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/CAIS/IORDAppService/RetrieveData", ReplyAction="http://www.vendor.example/CAIS/IORDAppService/RetrieveDataResponse")]
    System.IAsyncResult BeginRetrieveData(string command, System.AsyncCallback callback, object asyncState);

    string EndRetrieveData(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/CAIS/IORDAppService/ValidateVersion", ReplyAction="http://www.vendor.example/CAIS/IORDAppService/ValidateVersionResponse")]
    System.IAsyncResult BeginValidateVersion(string command, System.AsyncCallback callback, object asyncState);

    string EndValidateVersion(System.IAsyncResult result);
}
