/*
 * Adds to ParkingPaymentRequest a plate string, written to JSON as plate and omitted when null.
 */
using Newtonsoft.Json;
using PYun.API.Request;

namespace Park_charge.otherPay.ppyun.entity
{
    public class MyParkingPaymentRequest : PYun.API.Request.ParkingPaymentRequest
    {
        [JsonProperty("plate", NullValueHandling = NullValueHandling.Ignore)]
        public string plate { get; set; }
    }
}
