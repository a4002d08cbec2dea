/*
 * Client proxy for the SOAP web service: each public method sends one named operation through the
 * base class and casts the first returned value. GetOnLineUser has a blocking form and an
 * event-based async form, whose completion comes back through the base class's callback and is
 * repackaged as GetOnLineUserCompletedEventArgs for GetOnLineUserCompleted subscribers.
 * UpdateUserExperience also has both forms, but its async result is discarded. Url has to be set
 * before any call, as WebServiceHelper.CreateMyService does.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CommTool.MyService
{
    public delegate void GetOnLineUserCompletedEventHandler(object sender, GetOnLineUserCompletedEventArgs e);

    public class GetOnLineUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// The call's returned values in order; the DataSet is at index 0.
        /// </summary>
        private readonly object[] results;

        internal GetOnLineUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataSet Result
        {
            get
            {
                // This throws if the call failed or was cancelled, so a handler should check Error
                // or Cancelled before reading Result.
                RaiseExceptionIfNecessary();
                return (DataSet)results[0];
            }
        }
    }

    /// <summary>
    /// SOAP 1.1 client of the platform's Service.asmx, with the calls the program makes.
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        /// <summary>
        /// Created on the first async call and reused afterwards.
        /// </summary>
        private SendOrPostCallback getOnLineUserCompleted;

        public event GetOnLineUserCompletedEventHandler GetOnLineUserCompleted;

        [SoapDocumentMethod("http://tempuri.org/DelOnlinGame", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string DelOnlinGame(string param)
        {
            // Invoke returns the return value and any out parameters as an array; index 0 is the
            // return value.
            return (string)Invoke("DelOnlinGame", new object[] { param })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetOnLineUser", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public DataSet GetOnLineUser(string userNames, string param)
        {
            return (DataSet)Invoke("GetOnLineUser", new object[] { userNames, param })[0];
        }

        public void GetOnLineUserAsync(string userNames, string param)
        {
            if (getOnLineUserCompleted == null)
            {
                // The completion is posted through the calling thread's synchronization context,
                // so a call made from a form gets its completion on the UI thread.
                getOnLineUserCompleted = OnGetOnLineUserCompleted;
            }
            // Each call has its own state, so calls may overlap.
            InvokeAsync("GetOnLineUser", new object[] { userNames, param }, getOnLineUserCompleted, new object());
        }

        private void OnGetOnLineUserCompleted(object arg)
        {
            InvokeCompletedEventArgs e = (InvokeCompletedEventArgs)arg;
            // With no subscriber, the result and any error are dropped.
            if (GetOnLineUserCompleted != null)
            {
                GetOnLineUserCompleted(this, new GetOnLineUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateUserExperience", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public void UpdateUserExperience(string param)
        {
            Invoke("UpdateUserExperience", new object[] { param });
        }

        public void UpdateUserExperienceAsync(string param)
        {
            // The empty delegate discards completion, so the caller learns of neither success nor
            // failure.
            InvokeAsync("UpdateUserExperience", new object[] { param }, delegate { }, new object());
        }
    }
}
