/*
 * Data contracts for the request and response bodies, plus the WCF client for YcInvokeIface. The
 * public getSqm and sjjhjk methods build the message objects from DingZhi_JieKou113_Upload, call
 * through the channel and return the body's @return string. The explicit interface members only
 * pass messages on to the channel.
 */
namespace Park_charge.ServiceReference1 {
    using Park_charge.DingZhi_JieKou113_Upload;

    /// <summary>
    /// Namespace="" leaves the body's child elements without an XML namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class getSqmBody {
        /// <summary>
        /// EmitDefaultValue=false drops a null field from the XML instead of sending it empty, and
        /// Order puts yhid before yhmm.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string yhid;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string yhmm;

        public getSqmBody(string yhid, string yhmm) {
            this.yhid = yhid;
            this.yhmm = yhmm;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class getSqmResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string @return;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class sjjhjkResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string @return;
    }

    /// <summary>
    /// YcInvokeIface 的客户端；无参构造读取程序配置文件中契约 ServiceReference1.YcInvokeIface 的终结点
    /// </summary>
    public class YcInvokeIfaceClient : System.ServiceModel.ClientBase<YcInvokeIface>, YcInvokeIface {

        public YcInvokeIfaceClient() {
        }

        /// <summary>
        /// Lets callers supply the binding and address in code instead of reading the config file.
        /// </summary>
        public YcInvokeIfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        getSqmResponse YcInvokeIface.getSqm(getSqm request) {
            return base.Channel.getSqm(request);
        }

        System.Threading.Tasks.Task<getSqmResponse> YcInvokeIface.getSqmAsync(getSqm request) {
            return base.Channel.getSqmAsync(request);
        }

        sjjhjkResponse YcInvokeIface.sjjhjk(sjjhjk request) {
            return base.Channel.sjjhjk(request);
        }

        System.Threading.Tasks.Task<sjjhjkResponse> YcInvokeIface.sjjhjkAsync(sjjhjk request) {
            return base.Channel.sjjhjkAsync(request);
        }

        /// <summary>
        /// 取授权码，返回平台的JSON文字
        /// </summary>
        public string getSqm(string yhid, string yhmm) {
            // The cast is needed because the interface members are implemented explicitly and
            // cannot be reached on the class itself.
            getSqmResponse retVal = ((YcInvokeIface)(this)).getSqm(new getSqm(new getSqmBody(yhid, yhmm)));
            return retVal.Body.@return;
        }

        /// <summary>
        /// 数据交换，返回平台的JSON文字
        /// </summary>
        public string sjjhjk(string sqm, string jklx, string jhsj) {
            // Same path as getSqm, with the three arguments passed in order to sjjhjkBody.
            sjjhjkResponse retVal = ((YcInvokeIface)(this)).sjjhjk(new sjjhjk(new sjjhjkBody(sqm, jklx, jhsj)));
            return retVal.Body.@return;
        }
    }
}
