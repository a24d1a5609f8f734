/*
 * Provides a SOAP client for a remote management service. Each operation is sent as a
 * document/literal request through the SoapHttpClientProtocol base, which serializes the
 * arguments, posts them to Url and deserializes the reply. Every operation has two forms: a
 * blocking one built on Invoke, and an asynchronous pair in which Begin starts the request and
 * End, given the same IAsyncResult, finishes it and yields the result. SimpleOrderItem carries the
 * product lines sent with the two order operations.
 */
namespace WinUI.com.solrovex {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these proxy members instead of stopping
    /// inside them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ManageSoap", Namespace="http://services.example/")]
    public class Manage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint. Callers may assign Url again before a call to aim the same
        /// proxy at another server, since Invoke and BeginInvoke read it when they send.
        /// </summary>
        public Manage() {
            this.Url = "http://services.example/me/services/manage.asmx";
        }
        
        /// <summary>
        /// The attribute supplies the SOAPAction header for this operation. With Wrapped style, the
        /// arguments travel inside one element named after the operation in the request namespace,
        /// and every operation below follows the same pattern.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/CreateCustomer", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateCustomer(string Email) {
            // Invoke finds the operation by this string, so the string must equal the C# method
            // name. It maps the array to the parameters by position, so the array order must
            // follow the signature. A SOAP fault returned by the server surfaces here as a
            // SoapException.
            object[] results = this.Invoke("CreateCustomer", new object[] {
                        Email});
            // results[0] holds the deserialized return value, and the cast unboxes it to int.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateCustomer(string Email, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback, if one is given, runs when the reply arrives, and
            // asyncState comes back through the IAsyncResult.
            return this.BeginInvoke("CreateCustomer", new object[] {
                        Email}, callback, asyncState);
        }
        
        public int EndCreateCustomer(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the request started by BeginCreateCustomer and rethrows any
            // failure from it. It must receive that same IAsyncResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/CreateDOWNLOADOrder", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateDOWNLOADOrder(string Email, SimpleOrderItem[] Products) {
            // The operation has no return value, so the result array is not read. Products is
            // serialized as a sequence of SimpleOrderItem elements.
            object[] results = this.Invoke("CreateDOWNLOADOrder", new object[] {
                        Email,
                        Products});
        }
        
        public System.IAsyncResult BeginCreateDOWNLOADOrder(string Email, SimpleOrderItem[] Products, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateDOWNLOADOrder", new object[] {
                        Email,
                        Products}, callback, asyncState);
        }
        
        public void EndCreateDOWNLOADOrder(System.IAsyncResult asyncResult) {
            // Completes the request and raises any error it met, but yields no value.
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/CreateCDOrder", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateCDOrder(string Email, SimpleOrderItem[] Products) {
            // Same argument order and handling as CreateDOWNLOADOrder, but under a different
            // operation name and SOAPAction.
            object[] results = this.Invoke("CreateCDOrder", new object[] {
                        Email,
                        Products});
        }
        
        public System.IAsyncResult BeginCreateCDOrder(string Email, SimpleOrderItem[] Products, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCDOrder", new object[] {
                        Email,
                        Products}, callback, asyncState);
        }
        
        public void EndCreateCDOrder(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GetListOfProducts", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetListOfProducts() {
            // An empty argument array matches an operation that takes no parameters.
            object[] results = this.Invoke("GetListOfProducts", new object[0]);
            // The reply's first element is cast directly to string[].
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetListOfProducts(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListOfProducts", new object[0], callback, asyncState);
        }
        
        public string[] EndGetListOfProducts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/RecordAnInstall", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecordAnInstall(string ProductName, string Version) {
            object[] results = this.Invoke("RecordAnInstall", new object[] {
                        ProductName,
                        Version});
        }
        
        public System.IAsyncResult BeginRecordAnInstall(string ProductName, string Version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecordAnInstall", new object[] {
                        ProductName,
                        Version}, callback, asyncState);
        }
        
        public void EndRecordAnInstall(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/ReportError", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReportError(string Email, string ErrorText, string Version, string AppFlavour) {
            // The bool comes from the service's own answer. Transport errors and SOAP faults throw
            // instead of returning false.
            object[] results = this.Invoke("ReportError", new object[] {
                        Email,
                        ErrorText,
                        Version,
                        AppFlavour});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginReportError(string Email, string ErrorText, string Version, string AppFlavour, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportError", new object[] {
                        Email,
                        ErrorText,
                        Version,
                        AppFlavour}, callback, asyncState);
        }
        
        public bool EndReportError(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/ReportError2", RequestNamespace="http://services.example/", ResponseNamespace="http://services.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReportError2(string ToEmail, string FromEmail, string Subject, string ErrorText) {
            // The arguments must stay in the order ToEmail, FromEmail, Subject, ErrorText, because
            // Invoke binds them by position and not by name.
            object[] results = this.Invoke("ReportError2", new object[] {
                        ToEmail,
                        FromEmail,
                        Subject,
                        ErrorText});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginReportError2(string ToEmail, string FromEmail, string Subject, string ErrorText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportError2", new object[] {
                        ToEmail,
                        FromEmail,
                        Subject,
                        ErrorText}, callback, asyncState);
        }
        
        public bool EndReportError2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }

    /// <summary>
    /// XmlType places this type's elements in the service namespace so the server can match them.
    /// Each public field is written as a child element of the same name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/")]
    public class SimpleOrderItem {
        
        public string ProductCode;
        
        /// <summary>
        /// Quantity is a value type, so it is always serialized, and a value left unset is sent as
        /// 0.
        /// </summary>
        public int Quantity;
    }
}
