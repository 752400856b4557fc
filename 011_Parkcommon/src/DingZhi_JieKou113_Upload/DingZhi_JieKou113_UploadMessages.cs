/*
 * Message contracts and async completion arguments for the two SOAP operations of YcInvokeIface.
 * Each request or response wraps one body object from ServiceReference1, and the client there
 * builds the requests and unwraps the responses.
 */
namespace Park_charge.DingZhi_JieKou113_Upload {
    using Park_charge.ServiceReference1;

    /// <summary>
    /// 取授权码（getSqm）请求报文：用户名、密码
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getSqm {
        /// <summary>
        /// With IsWrapped=false, the body object itself is serialized as the getSqm element in the
        /// service namespace, with no extra wrapper element around it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSqm", Namespace="http://iface.server.webservice.vendor.example/", Order=0)]
        public getSqmBody Body;

        public getSqm() {
        }

        public getSqm(getSqmBody Body) {
            this.Body = Body;
        }
    }

    /// <summary>
    /// Has only the implicit parameterless constructor; the client reads Body.@return from it.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getSqmResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSqmResponse", Namespace="http://iface.server.webservice.vendor.example/", Order=0)]
        public getSqmResponseBody Body;
    }

    /// <summary>
    /// 数据交换（sjjhjk）请求报文：授权码、接口类型、数据
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sjjhjk {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sjjhjk", Namespace="http://iface.server.webservice.vendor.example/", Order=0)]
        public sjjhjkBody Body;

        public sjjhjk() {
        }

        public sjjhjk(sjjhjkBody Body) {
            this.Body = Body;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sjjhjkResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sjjhjkResponse", Namespace="http://iface.server.webservice.vendor.example/", Order=0)]
        public sjjhjkResponseBody Body;
    }

    public class getSqmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Keeps the raw results array of an event-based async call; its first item is the returned
        /// string.
        /// </summary>
        internal getSqmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                // Throws when the call failed or was cancelled, before the cast is reached.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public class sjjhjkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal sjjhjkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Same pattern as getSqmCompletedEventArgs, for the sjjhjk call.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
