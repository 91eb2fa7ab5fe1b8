using Welbeza.Mobile.ORD.ViewModels;

namespace Welbeza.Mobile.ORD.DataServices
{
    public class MessagesDataService
    {
        #region Hosted Service

        /// <summary>
        /// This method is for sending all the messages that have been queued up due to OfflineUsage mode being active
        /// </summary>
        /// <param name="context">context</param>
        public void SendMessage(object context)
        {
            // While offline usage is on, queued messages stay in the database and are not sent.
            if (ORDServiceLocator.AppState.OfflineUsage) return; //you should stay offline

            var message = ORDServiceLocator.SQLiteDatabase.GetMessage();
            ORDServiceLocator.ORDMobileServerCommunication.SendMessage(context, message, x =>
            {
                // The sent message is deleted only after the server confirms success, so a failed
                // send leaves the queue intact, and a message queued meanwhile stays.
                if (x!=null && x.Root.Attribute("success").Value == "True")
                {
                    ORDServiceLocator.SQLiteDatabase.DeleteMessage(message);
                }
            });
        }

        public void SaveMessageSQLite(MessageInfo m)
        {
            ORDServiceLocator.SQLiteDatabase.SaveMessage(m);
        }


        #endregion
    }
}
