/*
 * Holds the app-wide services as static members: the shared AppState, the factory that builds
 * web-service invokers, the server-communication object and a lazily opened SQLite database. A
 * static constructor fills in AppState and a default invoker factory before any member is first
 * used. The database is built only on its first read and reused afterwards.
 */
using Android.Content;
using Welbeza.Mobile.ORD.DataServices;
using Welbeza.Mobile.ORD.SQLiteDatabase;
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Security;
using System.ServiceModel;

namespace Welbeza.Mobile.ORD
{
    public class Version
    {
        public static int VersionNumber = 1;
    }

    public class ORDServiceLocator
    {

        private class DefaultWebServiceInvoker : IWebServiceInvoker
        {
            #region IWebServiceInvoker Members

            public bool InvokeDependingOnUI(bool ignoreSSLErrors, bool invokeOnBackground, InvokeWebMethodEvent invokeWebMethod)
            {
                throw new NotImplementedException();
            }

            #endregion

            #region IWebServiceInvoker Members

            public void HandleReply(AsyncCompletedEventArgs returnArgs, RetrieveResultFromArgs retrieveResultFromArgs, HandleReplyEvent handleReply, HandleErrorEvent handleError, object errorContext)
            {
                throw new NotImplementedException();
            }

            #endregion
        }

        private class DefaultWebServiceInvokerFactory : IWebServiceInvokerFactory
        {

            #region IWebServiceInvokerFactory Members

            public IWebServiceInvoker CreateWebServiceInvoker(object context, EndpointAddress ed, string progressTitle)
            {
                return new DefaultWebServiceInvoker();
            }

            #endregion
        }

        /// <summary>
        /// The setter is private and only the static constructor calls it, so all readers share one
        /// AppState instance for the life of the process.
        /// </summary>
        public static AppState AppState { get; private set; }
        /// <summary>
        /// Starts as the private default factory; since the setter is public, callers can swap in
        /// another, such as the factory that builds SSLInvoker.
        /// </summary>
        public static IWebServiceInvokerFactory WebServiceInvokerFactory { get; set; }

        public static IORDMobileServerCommunication ORDMobileServerCommunication { set; get; }


        private static Welbeza.Mobile.ORD.SQLiteDatabase.Database sqliteDatabase;

        public static Welbeza.Mobile.ORD.SQLiteDatabase.Database SQLiteDatabase
        {
            get
            {
                // Created on the first read and cached in the field; every later read returns the
                // same instance.
                if (sqliteDatabase == null)
                {
                    // The file "ORD.db" sits in the platform's MyDocuments folder.
                    string dbFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ORD.db");
                    // Prepare is called on the path before the Database object is constructed, and
                    // this happens only on first access.
                    Welbeza.Mobile.ORD.SQLiteDatabase.Database.Prepare(dbFileName);

                    sqliteDatabase = new Welbeza.Mobile.ORD.SQLiteDatabase.Database(dbFileName);
                    sqliteDatabase.Trace = true;
                }
                return sqliteDatabase;
            }
        }

        static ORDServiceLocator()
        {
            AppState = new AppState();
            WebServiceInvokerFactory = new DefaultWebServiceInvokerFactory();
        }

    }
}
