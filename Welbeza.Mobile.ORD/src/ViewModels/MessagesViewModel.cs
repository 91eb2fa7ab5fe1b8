/*
 * Holds a message record with change notification, and a view model that sends it. SendMessage
 * always stores the message in SQLite first. It then asks the data service to send only when the
 * app is online and not in demo mode, so in offline or demo use the message stays stored locally.
 */
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.DataServices;
using System;

namespace Welbeza.Mobile.ORD.ViewModels
{



    public class MessageInfo : DomainObject
    {

        private string title;
        private string description;
        private DateTime createdDate;

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                if (title != value)
                {
                    title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (description != value)
                {
                    description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }
        public DateTime CreatedDate
        {
            get
            {
                return createdDate;
            }
            set
            {
                if (createdDate != value)
                {
                    createdDate = value;
                    RaisePropertyChanged("CreatedDate");
                }
            }
        }


        /// <summary>
        /// Title and Description start empty rather than null, and CreatedDate takes the local time
        /// at construction, not UTC.
        /// </summary>
        public MessageInfo()
        {
            Title = "";
            Description = "";
            CreatedDate = DateTime.Now;
        }


    }

    public class MessagesViewModel : ViewModelBase
    {

        private MessagesDataService dataService;
        public object Context { set; get; }

        public MessagesViewModel(object context)
        {
            this.Context = context;
            dataService = new MessagesDataService();
        }

        public void SendMessage(MessageInfo m)
        {
            // The local save runs before the mode check, so the message is kept even when the send
            // is skipped. The send call gets only the context, not m.
            dataService.SaveMessageSQLite(m);
            if (ORDServiceLocator.AppState.OfflineUsage == false && !ORDServiceLocator.AppState.ModeDemo)
            {
                dataService.SendMessage(Context);
            }
        }
    }
}
