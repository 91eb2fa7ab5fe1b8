using System;

namespace Welbeza.Mobile.Generic
{
    /// <summary>
    /// The values index the adapters' default titles; Info and OK are shown as information.
    /// </summary>
    public enum MessageType
    {
        Information = 0,
        Warning = 1,
        Error = 2,
        /// <summary>
        /// Info and OK share the value 0 with Information, so a switch can list only one of the
        /// three.
        /// </summary>
        Info = Information,
        OK = Information
    }

    public delegate void OnFinishShowingMessage();

    public interface IDispatchOnUIThread
    {
        void Invoke(object context, Action action);
        void InvokeOnBackgroundThread(object context, Action action);
    }

    public interface IMessageDialog
    {
        void ShowMessage(object context, string title, string message, MessageType type, OnFinishShowingMessage onFinishShowingMessage = null);
    }

    public interface IProgressReport
    {
        /// <summary>
        /// The returned object is the only handle HideProgress gets; pass it back to close this
        /// progress.
        /// </summary>
        object ShowProgress(object context, string title, string message);
        void HideProgress(object progressToken);
    }

    public interface IUserInputDialog
    {
        void RequestUserInput(object context, string title, string message, string positiveActionText, Action positiveAction, string negativeActionText, Action negativeAction = null);
    }

    public interface INetworkConnectivity
    {
        bool IsNetworkReachable(object context);
    }

    public interface ITranslation
    {
        /// <summary>
        /// Keys are looked up in the Default table unless another table is named.
        /// </summary>
        string GetString(object context, string key, string defaultTable = "Default");
        string GetLanguageCode();
    }

    /// <summary>
    /// Keeps the application state across starts.
    /// </summary>
    public interface IAppSettingsStore
    {
        void StoreAppSettings();
        void RetrieveAppSettings();
        void StoreGeneralSettings();
        void RetrieveSettingsForService();
        void StoreLastUserName();
    }

    public interface IServerCommunication
    {
        /// <summary>
        /// Address format with the domain as {0} and the environment as {1}.
        /// </summary>
        string URIString { get; set; }
    }

    public interface IAppCommand
    {
        void Execute(object parameter);
    }

    public class RelayCommand : IAppCommand
    {
        private readonly Action<object> execute;

        /// <summary>
        /// execute is stored without a check; Execute calls it directly with the given parameter.
        /// </summary>
        public RelayCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
