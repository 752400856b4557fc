/*
 * Defines protobuf-net message contracts for a command protocol. Command is the envelope: it
 * carries a numeric id, a CommandNames value and at most one typed body chosen from twelve body
 * members. The body classes are either requests with record fields or responses with a code and
 * info text. A sender fills a body object, assigns it to the matching Command property, sets
 * commandName and serializes the Command. A receiver deserializes it, switches on MessageBodyCase
 * and reads the one property that is set. Every body member shares one discriminated slot in
 * Command, and each class keeps unknown wire fields in its own extension store.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Park_charge
{
    /// <summary>
    /// Only a container for the nested contracts below; it holds no state of its own, so every type
    /// is referred to as MyProto.X.
    /// </summary>
    public class MyProto
    {
        ///<summary>
        /// 命令协议
        ///</summary>
        [ProtoBuf.ProtoContract]
        public enum CommandNames
        {
            ///<summary>
            /// 时间同步请求
            ///</summary>
            TimeSyncRequest = 0,

            ///<summary>
            /// 时间同步响应
            ///</summary>
            TimeSyncResponse = 1,

            ///<summary>
            /// 心跳包请求
            ///</summary>
            KeepAliveRequest = 2,

            ///<summary>
            /// 心跳包响应
            ///</summary>
            KeepAliveResponse = 3,

            ///<summary>
            /// 上传车辆出入记录请求
            ///</summary>
            UploadVehicleAccessRecordRequest = 4,

            ///<summary>
            /// 上传车辆出入记录响应
            ///</summary>
            UploadVehicleAccessRecordResponse = 5,

            ///<summary>
            /// 下发紧急管控请求
            ///</summary>
            IssueEmergencyManagementRequest = 6,

            ///<summary>
            /// 下发紧急管控响应
            ///</summary>
            IssueEmergencyManagementResponse = 7,

            ///<summary>
            /// 查询紧急管控请求
            ///</summary>
            QueryEmergencyManagementRequest = 8,

            ///<summary>
            /// 查询紧急管控响应
            ///</summary>
            QueryEmergencyManagementResponse = 9,

            ///<summary>
            /// 上传车辆信息请求
            ///</summary>
            UploadVehicleRequest = 10,

            ///<summary>
            /// 上传车辆信息响应
            ///</summary>
            UploadVehicleResponse = 11,

            ///<summary>
            /// 鉴权请求
            ///</summary>
            AuthenticationRequest = 12,

            ///<summary>
            /// 鉴权响应
            ///</summary>
            AuthenticationResponse = 13,

            ///<summary>
            /// 上传非道路移正机械请求
            ///</summary>
            UploadNonMachineryRequest = 16,

            ///<summary>
            /// 上传非道路移正机械响应
            ///</summary>
            UploadNonMachineryResponse = 17,
        }

        ///<summary>
        /// 消息指令
        ///</summary>
        [global::ProtoBuf.ProtoContract()]
        public class Command : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Holds fields read from the wire that match no member of this class, so deserializing
            /// and re-serializing a message keeps them. It stays null until protobuf-net asks for
            /// it with createIfMissing set.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            /// <summary>
            /// Explicit IExtensible implementation that protobuf-net calls while reading and
            /// writing. Because it is explicit, it can be reached only through an IExtensible
            /// reference, not through Command itself.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // The field is passed by reference so the helper can store a newly created
                // extension object back into it. Later calls then reuse that object instead of
                // making another.
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            ///<summary>
            /// 请求、响应
            ///</summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"commandName")]
            public MyProto.CommandNames commandName { get; set; }

            ///<summary>
            /// 消息uuid
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"commandId")]
            public int commandId { get; set; }

            /// <summary>
            /// One storage slot for every body property. Its discriminator is the wire field number
            /// of the body currently held, and the default struct has discriminator 0, which maps
            /// to None. Because all bodies share this slot, assigning any body replaces whichever
            /// one was there before.
            /// </summary>
            private global::ProtoBuf.DiscriminatedUnionObject __pbn__MessageBody;

            /// <summary>
            /// Field 3. The body properties below all repeat this pattern with their own field
            /// number, and the number must be the same in the attribute, the getter, the setter,
            /// ShouldSerialize, Reset and MessageBodyOneofCase.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name = @"timeSyncResponse")]
            public MyProto.TimeSyncResponse timeSyncResponse
            {
                // Returns the body only when the slot holds case 3; otherwise it returns null.
                // Reading a property other than the one assigned therefore gives null rather than
                // an invalid cast.
                get { return __pbn__MessageBody.Is(3) ? ((MyProto.TimeSyncResponse)__pbn__MessageBody.Object) : null; }
                // Replaces the whole slot. Setting timeSyncResponse after uploadVehicleRequest
                // discards the vehicle request, and assigning null still marks case 3, so
                // MessageBodyCase then reports timeSyncResponse.
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(3, value); }
            }
            /// <summary>
            /// protobuf-net follows the ShouldSerialize naming convention and writes field 3 only
            /// when this returns true. Since the slot has one discriminator, at most one body field
            /// goes on the wire.
            /// </summary>
            public bool ShouldSerializetimeSyncResponse() { return __pbn__MessageBody.Is(3); }
            /// <summary>
            /// Clears the slot only if it currently holds case 3. Calling it while another body is
            /// set leaves that body in place.
            /// </summary>
            public void ResettimeSyncResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 3); }

            /// <summary>
            /// Field 4 happens to equal CommandNames.UploadVehicleAccessRecordRequest. From field 8
            /// on the two numberings drift apart, so they cannot be used in place of each other.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name = @"uploadVehicleAccessRecordRequest")]
            public MyProto.UploadVehicleAccessRecordRequest uploadVehicleAccessRecordRequest
            {
                get { return __pbn__MessageBody.Is(4) ? ((MyProto.UploadVehicleAccessRecordRequest)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(4, value); }
            }
            public bool ShouldSerializeuploadVehicleAccessRecordRequest() { return __pbn__MessageBody.Is(4); }
            public void ResetuploadVehicleAccessRecordRequest() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 4); }

            [global::ProtoBuf.ProtoMember(5, Name = @"uploadVehicleAccessRecordResponse")]
            public MyProto.UploadVehicleAccessRecordResponse uploadVehicleAccessRecordResponse
            {
                get { return __pbn__MessageBody.Is(5) ? ((MyProto.UploadVehicleAccessRecordResponse)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(5, value); }
            }
            public bool ShouldSerializeuploadVehicleAccessRecordResponse() { return __pbn__MessageBody.Is(5); }
            public void ResetuploadVehicleAccessRecordResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 5); }

            /// <summary>
            /// Field 6, the emergency-management order a peer sends down. Its reply travels in
            /// field 7.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name = @"issueEmergencyManagementRequest")]
            public MyProto.IssueEmergencyManagementRequest issueEmergencyManagementRequest
            {
                get { return __pbn__MessageBody.Is(6) ? ((MyProto.IssueEmergencyManagementRequest)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(6, value); }
            }
            public bool ShouldSerializeissueEmergencyManagementRequest() { return __pbn__MessageBody.Is(6); }
            public void ResetissueEmergencyManagementRequest() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 6); }

            [global::ProtoBuf.ProtoMember(7, Name = @"issueEmergencyManagementResponse")]
            public MyProto.IssueEmergencyManagementResponse issueEmergencyManagementResponse
            {
                get { return __pbn__MessageBody.Is(7) ? ((MyProto.IssueEmergencyManagementResponse)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(7, value); }
            }
            public bool ShouldSerializeissueEmergencyManagementResponse() { return __pbn__MessageBody.Is(7); }
            public void ResetissueEmergencyManagementResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 7); }

            /// <summary>
            /// Field 8 carries the query response, while CommandNames uses 8 for the query request
            /// and 9 for the response. Command has no body member for the query request, so such a
            /// message carries only commandId and commandName, and MessageBodyCase is None.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, Name = @"queryEmergencyManagementResponse")]
            public MyProto.QueryEmergencyManagementResponse queryEmergencyManagementResponse
            {
                get { return __pbn__MessageBody.Is(8) ? ((MyProto.QueryEmergencyManagementResponse)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(8, value); }
            }
            public bool ShouldSerializequeryEmergencyManagementResponse() { return __pbn__MessageBody.Is(8); }
            public void ResetqueryEmergencyManagementResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 8); }

            /// <summary>
            /// Field 9, while the matching CommandNames value is 10. For example, code that casts
            /// commandName 10 to MessageBodyOneofCase gets uploadVehicleResponse, not the request.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, Name = @"uploadVehicleRequest")]
            public MyProto.UploadVehicleRequest uploadVehicleRequest
            {
                get { return __pbn__MessageBody.Is(9) ? ((MyProto.UploadVehicleRequest)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(9, value); }
            }
            public bool ShouldSerializeuploadVehicleRequest() { return __pbn__MessageBody.Is(9); }
            public void ResetuploadVehicleRequest() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 9); }

            [global::ProtoBuf.ProtoMember(10, Name = @"uploadVehicleResponse")]
            public MyProto.UploadVehicleResponse uploadVehicleResponse
            {
                get { return __pbn__MessageBody.Is(10) ? ((MyProto.UploadVehicleResponse)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(10, value); }
            }
            public bool ShouldSerializeuploadVehicleResponse() { return __pbn__MessageBody.Is(10); }
            public void ResetuploadVehicleResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 10); }

            /// <summary>
            /// Field 11 holds the authentication request, whose CommandNames value is 12. Its
            /// response is field 12, named 13.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, Name = @"authenticationRequest")]
            public MyProto.AuthenticationRequest authenticationRequest
            {
                get { return __pbn__MessageBody.Is(11) ? ((MyProto.AuthenticationRequest)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(11, value); }
            }
            public bool ShouldSerializeauthenticationRequest() { return __pbn__MessageBody.Is(11); }
            public void ResetauthenticationRequest() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 11); }

            [global::ProtoBuf.ProtoMember(12, Name = @"authenticationResponse")]
            public MyProto.AuthenticationResponse authenticationResponse
            {
                get { return __pbn__MessageBody.Is(12) ? ((MyProto.AuthenticationResponse)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(12, value); }
            }
            public bool ShouldSerializeauthenticationResponse() { return __pbn__MessageBody.Is(12); }
            public void ResetauthenticationResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 12); }

            /// <summary>
            /// Field numbers 13 and 14 are unused in this envelope, so the non-road machinery
            /// request sits at 15; its CommandNames value is 16.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, Name = @"uploadNonMachineryRequest")]
            public MyProto.UploadNonMachineryRequest uploadNonMachineryRequest
            {
                get { return __pbn__MessageBody.Is(15) ? ((MyProto.UploadNonMachineryRequest)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(15, value); }
            }
            public bool ShouldSerializeuploadNonMachineryRequest() { return __pbn__MessageBody.Is(15); }
            public void ResetuploadNonMachineryRequest() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 15); }

            /// <summary>
            /// Field 16, the last body member; CommandNames uses 17 for this response.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, Name = @"uploadNonMachineryResponse")]
            public MyProto.UploadNonMachineryResponse uploadNonMachineryResponse
            {
                get { return __pbn__MessageBody.Is(16) ? ((MyProto.UploadNonMachineryResponse)__pbn__MessageBody.Object) : null; }
                set { __pbn__MessageBody = new global::ProtoBuf.DiscriminatedUnionObject(16, value); }
            }
            public bool ShouldSerializeuploadNonMachineryResponse() { return __pbn__MessageBody.Is(16); }
            public void ResetuploadNonMachineryResponse() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__MessageBody, 16); }

            /// <summary>
            /// Each value equals the wire field number of one body property, so casting the slot's
            /// discriminator yields the case directly. A body property added later needs a matching
            /// entry here with the same number.
            /// </summary>
            public enum MessageBodyOneofCase
            {
                /// <summary>
                /// Reported when no body was assigned, when a received Command had no body field,
                /// or after the matching Reset method cleared the slot.
                /// </summary>
                None = 0,
                timeSyncResponse = 3,
                uploadVehicleAccessRecordRequest = 4,
                uploadVehicleAccessRecordResponse = 5,
                issueEmergencyManagementRequest = 6,
                issueEmergencyManagementResponse = 7,
                queryEmergencyManagementResponse = 8,
                uploadVehicleRequest = 9,
                uploadVehicleResponse = 10,
                authenticationRequest = 11,
                authenticationResponse = 12,
                uploadNonMachineryRequest = 15,
                uploadNonMachineryResponse = 16
            }
            /// <summary>
            /// A plain cast with no lookup. After uploadVehicleRequest is assigned, the
            /// discriminator is 9, so this returns uploadVehicleRequest. It has no ProtoMember
            /// attribute and is never written to the wire.
            /// </summary>
            public MyProto.Command.MessageBodyOneofCase MessageBodyCase { get { return (MyProto.Command.MessageBodyOneofCase)__pbn__MessageBody.Discriminator; } }
        }

        ///<summary>
        /// 鉴权请求
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Authentication_Request")]
        public class AuthenticationRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unknown-field store for the authentication request, filled and read through the
            /// explicit interface method below.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Starts Token as "" to match its DefaultValue. A token absent on the wire therefore
            /// reads back as "" instead of null, and an empty token is not written at all.
            /// </summary>
            public AuthenticationRequest() => Token = "";

            ///<summary>
            /// 身份验证
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"token")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Token { get; set; }
        }

        ///<summary>
        /// 鉴权响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Authentication_Response")]
        public class AuthenticationResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unknown-field store for the authentication response, same mechanism as in Command.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Info starts as "" so a response without an info field still gives a non-null string.
            /// </summary>
            public AuthenticationResponse() => Info = "";

            ///<summary>
            /// 0: ok 000: token合法 其它错误: token非法
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            /// <summary>
            /// With DefaultValue "", an empty Info is omitted when writing, and the constructor's
            /// "" stands in for it when reading.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }
        }

        ///<summary>
        /// 时间校正响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"TimeSync_Response")]
        public class TimeSyncResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unknown-field store for the time-sync response.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Only Info needs an initializer; Code defaults to 0 and Time to null.
            /// </summary>
            public TimeSyncResponse() => Info = "";

            /// <summary>
            /// An int of 0 is not written, so a zero code and a missing code read back the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            /// <summary>
            /// WellKnown makes the DateTime travel as a google.protobuf.Timestamp. Null means no
            /// time was sent, and a reader must check HasValue before using it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? Time { get; set; }

            /// <summary>
            /// Field 3, after the time. An empty info is omitted on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }
        }

        ///<summary>
        /// 上传车辆信息请求
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Upload_Vehicle_Request")]
        public class UploadVehicleRequest : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the vehicle upload request.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Gives each of the 31 string members "" to match its DefaultValue, so empty text is
            /// neither written nor read back as null. Float, int, DateTime? and byte[] members are
            /// left at 0 or null.
            /// </summary>
            public UploadVehicleRequest()
            {
                // The assignment order here follows the constructor, not the field numbers. Adding
                // a string member means adding its "" here as well, or it will start null.
                vehicleId = "";
                vehiclePlate = "";
                Vin = "";
                Belong = "";
                Phone = "";
                fuelType = "";
                vehicleType = "";
                Stage = "";
                Manufacturer = "";
                manufacturerAdress = "";
                Trademark = "";
                totalMass = "";
                unladenMass = "";
                approvedMass = "";
                brandModel = "";
                idLocation = "";
                engineModel = "";
                engineSn = "";
                engineManufacturer = "";
                engineManufacturerAdress = "";
                engineClassify = "";
                engineTrademark = "";
                Remark = "";
                createBy = "";
                updateBy = "";
                epNum = "";
                productDate = "";
                validDate = "";
                useNature = "";
                plateColor = "";
                vehicleKind = "";
            }

            //不频繁变更的信息
            #region "不频繁变更的信息"
            [global::ProtoBuf.ProtoMember(1)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleId { get; set; }

            /// <summary>
            /// Members without a Name use the property name in generated schemas. Binary encoding
            /// identifies members only by field number, so renaming a property does not change the
            /// wire format.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehiclePlate { get; set; }

            /// <summary>
            /// Name gives the schema the lower-case name "vin" while the C# property stays Vin; the
            /// field number 3 is what is encoded.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name = @"vin")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Vin { get; set; }

            [global::ProtoBuf.ProtoMember(4, Name = @"belong")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Belong { get; set; }

            [global::ProtoBuf.ProtoMember(5, Name = @"phone")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Phone { get; set; }

            /// <summary>
            /// A float field: 0 is omitted on the wire and any other value is sent as is.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name = @"power")]
            public float Power { get; set; }

            /// <summary>
            /// Free text; nothing here restricts it to a fixed set of codes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7)]
            [global::System.ComponentModel.DefaultValue("")]
            public string fuelType { get; set; }

            [global::ProtoBuf.ProtoMember(8)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleType { get; set; }

            /// <summary>
            /// Registration date as a Timestamp; null means the sender did not supply it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? registerDate { get; set; }

            [global::ProtoBuf.ProtoMember(10, Name = @"stage")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Stage { get; set; }

            [global::ProtoBuf.ProtoMember(11, Name = @"manufacturer")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Manufacturer { get; set; }

            [global::ProtoBuf.ProtoMember(12)]
            [global::System.ComponentModel.DefaultValue("")]
            public string manufacturerAdress { get; set; }

            [global::ProtoBuf.ProtoMember(13, Name = @"trademark")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Trademark { get; set; }

            /// <summary>
            /// The masses are strings, so they carry whatever text the sender put in. No numeric
            /// parsing or unit check happens here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14)]
            [global::System.ComponentModel.DefaultValue("")]
            public string totalMass { get; set; }

            [global::ProtoBuf.ProtoMember(15)]
            [global::System.ComponentModel.DefaultValue("")]
            public string unladenMass { get; set; }

            [global::ProtoBuf.ProtoMember(16)]
            [global::System.ComponentModel.DefaultValue("")]
            public string approvedMass { get; set; }

            [global::ProtoBuf.ProtoMember(17)]
            [global::System.ComponentModel.DefaultValue("")]
            public string brandModel { get; set; }

            [global::ProtoBuf.ProtoMember(18)]
            [global::System.ComponentModel.DefaultValue("")]
            public string idLocation { get; set; }

            [global::ProtoBuf.ProtoMember(19)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineModel { get; set; }

            [global::ProtoBuf.ProtoMember(20)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineSn { get; set; }

            [global::ProtoBuf.ProtoMember(21)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineManufacturer { get; set; }

            [global::ProtoBuf.ProtoMember(22)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineManufacturerAdress { get; set; }

            [global::ProtoBuf.ProtoMember(23)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineClassify { get; set; }

            [global::ProtoBuf.ProtoMember(24)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineTrademark { get; set; }

            /// <summary>
            /// Plain int; 0 is omitted and reads back as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(25)]
            public int pipesCount { get; set; }

            [global::ProtoBuf.ProtoMember(26, Name = @"remark")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Remark { get; set; }

            [global::ProtoBuf.ProtoMember(27)]
            [global::System.ComponentModel.DefaultValue("")]
            public string createBy { get; set; }

            /// <summary>
            /// createTime and updateTime are nullable Timestamps and are written only when they
            /// have a value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(28, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? createTime { get; set; }

            [global::ProtoBuf.ProtoMember(29)]
            [global::System.ComponentModel.DefaultValue("")]
            public string updateBy { get; set; }

            [global::ProtoBuf.ProtoMember(30, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? updateTime { get; set; }

            /// <summary>
            /// Byte-array members are sent as length-delimited raw bytes. Nothing here checks their
            /// format or size, and a null array is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(31)]
            public byte[] truckCerMp { get; set; }

            [global::ProtoBuf.ProtoMember(32)]
            public byte[] truckCerSp { get; set; }

            [global::ProtoBuf.ProtoMember(33)]
            public byte[] truckHbPage { get; set; }

            /// <summary>
            /// innerTruck, moduleType and webStatus are plain ints whose meaning is not defined in
            /// this code; 0 is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(34)]
            public int innerTruck { get; set; }

            [global::ProtoBuf.ProtoMember(35)]
            [global::System.ComponentModel.DefaultValue("")]
            public string epNum { get; set; }

            /// <summary>
            /// productDate and validDate are strings, unlike the Timestamp members, so their text
            /// format is whatever the two peers agree on.
            /// </summary>
            [global::ProtoBuf.ProtoMember(36)]
            [global::System.ComponentModel.DefaultValue("")]
            public string productDate { get; set; }

            [global::ProtoBuf.ProtoMember(37)]
            [global::System.ComponentModel.DefaultValue("")]
            public string validDate { get; set; }

            [global::ProtoBuf.ProtoMember(38)]
            public int moduleType { get; set; }

            [global::ProtoBuf.ProtoMember(39)]
            [global::System.ComponentModel.DefaultValue("")]
            public string useNature { get; set; }

            /// <summary>
            /// Last member of the first region. The regions only fold code in the editor and have
            /// no effect on encoding.
            /// </summary>
            [global::ProtoBuf.ProtoMember(40)]
            public int webStatus { get; set; }
            #endregion



            //频繁变更的信息
            #region "频繁变更的信息" 

            //摄像头或LED现实的必要信息
            [global::ProtoBuf.ProtoMember(41)]
            [global::System.ComponentModel.DefaultValue("")]
            public string plateColor { get; set; }

            /// <summary>
            /// Field 42. Together with plateColor (41), it is set to "" by the constructor and
            /// omitted when empty.
            /// </summary>
            [global::ProtoBuf.ProtoMember(42)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleKind { get; set; }

            #endregion
        }

        ///<summary>
        /// 上传车辆信息响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Upload_Vehicle_Response")]
        public class UploadVehicleResponse : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the vehicle upload response.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Info starts as "" for the same reason as in the other response classes: an absent
            /// info field reads as "".
            /// </summary>
            public UploadVehicleResponse() => Info = "";

            ///<summary>
            /// 0: 成功
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            /// <summary>
            /// An empty info is not written; Code above carries the result.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }
        }

        ///<summary>
        /// 上传车辆出入记录请求
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Upload_VehicleAccessRecord_Request")]
        public class UploadVehicleAccessRecordRequest : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the access-record request.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Sets the nine strings that carry DefaultValue "". goodsName through gateCode (fields
            /// 15 to 21) have neither an initializer nor a DefaultValue, so they start null, are
            /// skipped on write while null, and read back null when the sender omitted them.
            /// </summary>
            public UploadVehicleAccessRecordRequest()
            {
                serialNo = "";
                vehicleNo = "";
                vehicleColor = "";
                vehicleStage = "";
                vehicleType = "";
                associatedNo = "";
                accessImageUrl = "";
                accessVideoUrl = "";
                forcePassReason = "";
            }

            ///<summary>
            /// 出入记录唯一标识
            ///</summary>
            [global::ProtoBuf.ProtoMember(1)]
            [global::System.ComponentModel.DefaultValue("")]
            public string serialNo { get; set; }

            ///<summary>
            /// 车辆识别码
            ///</summary>
            [global::ProtoBuf.ProtoMember(2)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleNo { get; set; }

            ///<summary>
            /// 车辆颜色
            ///</summary>
            [global::ProtoBuf.ProtoMember(3)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleColor { get; set; }

            ///<summary>
            /// 车辆排放阶段
            ///</summary>
            [global::ProtoBuf.ProtoMember(4)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleStage { get; set; }

            ///<summary>
            /// 车辆类型
            ///</summary>
            [global::ProtoBuf.ProtoMember(5)]
            [global::System.ComponentModel.DefaultValue("")]
            public string vehicleType { get; set; }

            ///<summary>
            /// 外部关联单号
            ///</summary>
            [global::ProtoBuf.ProtoMember(6)]
            [global::System.ComponentModel.DefaultValue("")]
            public string associatedNo { get; set; }

            ///<summary>
            /// 放行类型
            ///</summary>
            [global::ProtoBuf.ProtoMember(7)]
            public int accessType { get; set; }

            ///<summary>
            /// 放行时间
            ///</summary>
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? accessTime { get; set; }

            ///<summary>
            /// 放行照片FTP地址
            ///</summary>
            [global::ProtoBuf.ProtoMember(9)]
            [global::System.ComponentModel.DefaultValue("")]
            public string accessImageUrl { get; set; }

            ///<summary>
            /// 放行视频FTP地址
            ///</summary>
            [global::ProtoBuf.ProtoMember(10)]
            [global::System.ComponentModel.DefaultValue("")]
            public string accessVideoUrl { get; set; }

            ///<summary>
            /// 紧急管控级别
            ///</summary>
            [global::ProtoBuf.ProtoMember(11)]
            public int emergencyLevel { get; set; }

            ///<summary>
            /// 是否强制放行
            ///</summary>
            [global::ProtoBuf.ProtoMember(12)]
            public int forcePass { get; set; }

            ///<summary>
            /// 强制放行原因
            ///</summary>
            [global::ProtoBuf.ProtoMember(13)]
            [global::System.ComponentModel.DefaultValue("")]
            public string forcePassReason { get; set; }

            ///<summary>
            /// 强制放行照片
            ///</summary>
            [global::ProtoBuf.ProtoMember(14)]
            public byte[] forcePassImage { get; set; }

            ///<summary>
            /// 货物名称、货物重量
            ///</summary>
            [global::ProtoBuf.ProtoMember(15)]
            public string goodsName { get; set; }

            /// <summary>
            /// Weight travels as text, like the masses in UploadVehicleRequest, with no numeric
            /// conversion here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16)]
            public string goodsMass { get; set; }

            ///<summary>
            /// 车牌颜色：0蓝 1黄 2白 3黑 4绿 5其他
            ///</summary>
            [global::ProtoBuf.ProtoMember(17)]
            public string plateColor { get; set; }

            ///<summary>
            /// 车辆子类型：1小型 2大型（黄牌）
            ///</summary>
            [global::ProtoBuf.ProtoMember(18)]
            public string vehSubtype { get; set; }

            ///<summary>
            /// 车辆品牌型号
            ///</summary>
            [global::ProtoBuf.ProtoMember(19)]
            public string vehBrand { get; set; }

            ///<summary>
            /// 出入口编码（A、B...）与道闸编码（出入口编码加两位通道号）
            ///</summary>
            [global::ProtoBuf.ProtoMember(20)]
            public string inoutCode { get; set; }

            /// <summary>
            /// Following the comment above inoutCode, an entrance "A" with channel 01 gives
            /// inoutCode "A" and gateCode "A01". Nothing here checks that the two agree.
            /// </summary>
            [global::ProtoBuf.ProtoMember(21)]
            public string gateCode { get; set; }
        }

        ///<summary>
        /// 上传车辆出入记录响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Upload_VehicleAccessRecord_Response")]
        public class UploadVehicleAccessRecordResponse : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the access-record response.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Info starts as "" so callers can read it without a null check.
            /// </summary>
            public UploadVehicleAccessRecordResponse() => Info = "";

            ///<summary>
            /// 0: 成功
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            /// <summary>
            /// Field 2; omitted when empty.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }
        }

        ///<summary>
        /// 下发紧急管控请求
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Issue_EmergencyManagement_Request")]
        public class IssueEmergencyManagementRequest : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the emergency-management order.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// The ints have implicit default 0 and the times null, so those are not written.
            /// </summary>
            public IssueEmergencyManagementRequest()
            {
            }

            ///<summary>
            /// 紧急管控级别
            ///</summary>
            [global::ProtoBuf.ProtoMember(1)]
            public int emergencyLevel { get; set; }

            ///<summary>
            /// 预警级别、管控开始与结束时间、管控说明
            ///</summary>
            [global::ProtoBuf.ProtoMember(2)]
            public int warnLevel { get; set; }

            /// <summary>
            /// beginTime and endTime are separate nullable Timestamps. Nothing here requires both
            /// to be present or beginTime to come before endTime.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? beginTime { get; set; }

            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? endTime { get; set; }

            /// <summary>
            /// manageInfo has no DefaultValue and no initializer, so it stays null unless set or
            /// received.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5)]
            public string manageInfo { get; set; }
        }

        ///<summary>
        /// 下发紧急管控响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Issue_EmergencyManagement_Response")]
        public class IssueEmergencyManagementResponse : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the emergency-management reply.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Info starts as ""; Code stays 0 unless set.
            /// </summary>
            public IssueEmergencyManagementResponse() => Info = "";

            ///<summary>
            /// 0: 成功
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            /// <summary>
            /// An empty info is omitted on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }
        }

        ///<summary>
        /// 查询紧急管控响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Query_EmergencyManagement_Response")]
        public class QueryEmergencyManagementResponse : IExtensible
        {
            /// <summary>
            /// Unknown-field store for the emergency-management query reply.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Only Info is initialized. warnLevel and emergencyLevel start at 0, the times null
            /// and manageInfo null.
            /// </summary>
            public QueryEmergencyManagementResponse() => Info = "";

            ///<summary>
            /// 0: 本地存储紧急管控级别已经是命令下发对应的
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            ///<summary>
            /// 紧急管控级别
            ///</summary>
            [global::ProtoBuf.ProtoMember(2)]
            public int emergencyLevel { get; set; }

            /// <summary>
            /// Field numbers here differ from IssueEmergencyManagementRequest: warnLevel is 4 here
            /// but 2 there, and manageInfo is 7 here but 5 there. Values must be copied between the
            /// two by property, not by field number.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }

            ///<summary>
            /// 预警级别、管控开始与结束时间、管控说明
            ///</summary>
            [global::ProtoBuf.ProtoMember(4)]
            public int warnLevel { get; set; }

            /// <summary>
            /// Same Timestamp encoding as the order's times; null when the responder has no period
            /// to report.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? beginTime { get; set; }

            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? endTime { get; set; }

            /// <summary>
            /// No DefaultValue, so a null manageInfo is simply not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7)]
            public string manageInfo { get; set; }
        }
        ///<summary>
        /// 上传非道路移正机械请求
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Upload_NonMachinery_Request")]
        public class UploadNonMachineryRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unknown-field store for the non-road machinery upload request.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Sets twelve strings to "". nrmId is not assigned here, so it starts null even though
            /// it declares DefaultValue "". The dates and byte arrays start null and flagInternal
            /// starts at 0.
            /// </summary>
            public UploadNonMachineryRequest()
            {
                envCode = "";
                plateCode = "";
                menvCode = "";
                menvModel = "";
                fuelType = "";
                engineModel = "";
                Stage = "";
                engineFactory = "";
                engineCode = "";
                producedCountry = "";
                type = "";
                belong = "";
            }

            //不频繁变更的信息
            #region "不频繁变更的信息"
            [global::ProtoBuf.ProtoMember(1)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nrmId { get; set; }

            /// <summary>
            /// Plain string field 2; an empty value is omitted.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            [global::System.ComponentModel.DefaultValue("")]
            public string envCode { get; set; }

            [global::ProtoBuf.ProtoMember(3)]
            [global::System.ComponentModel.DefaultValue("")]
            public string plateCode { get; set; }

            /// <summary>
            /// Name makes the schema field "stage", while C# keeps Stage, as in
            /// UploadVehicleRequest.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name = @"stage")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Stage { get; set; }

            [global::ProtoBuf.ProtoMember(5)]
            [global::System.ComponentModel.DefaultValue("")]
            public string fuelType { get; set; }

            [global::ProtoBuf.ProtoMember(6)]
            [global::System.ComponentModel.DefaultValue("")]
            public string menvCode { get; set; }

            /// <summary>
            /// Registration date as a nullable Timestamp, field 7, sitting between menvCode (6) and
            /// menvModel (8).
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? registerDate { get; set; }

            [global::ProtoBuf.ProtoMember(8)]
            [global::System.ComponentModel.DefaultValue("")]
            public string menvModel { get; set; }

            [global::ProtoBuf.ProtoMember(9)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineModel { get; set; }

            [global::ProtoBuf.ProtoMember(10)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineFactory { get; set; }
            /// <summary>
            /// Field 11 follows engineFactory directly. The field numbers run 1 to 19 without gaps
            /// in this class.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11)]
            [global::System.ComponentModel.DefaultValue("")]
            public string engineCode { get; set; }


            /// <summary>
            /// DefaultValue 0 equals an int's implicit default, so a zero flagInternal is omitted
            /// whether or not the attribute is present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12)]
            [global::System.ComponentModel.DefaultValue(0)]
            public int flagInternal { get; set; }



            [global::ProtoBuf.ProtoMember(13)]
            [global::System.ComponentModel.DefaultValue("")]
            public string producedCountry { get; set; }

            /// <summary>
            /// Plain string member named type, field 14. Its allowed values are not fixed here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14)]
            [global::System.ComponentModel.DefaultValue("")]
            public string type { get; set; }

            [global::ProtoBuf.ProtoMember(15)]
            [global::System.ComponentModel.DefaultValue("")]
            public string belong { get; set; }

            /// <summary>
            /// createTime is written only when it has a value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.WellKnown)]
            public System.DateTime? createTime { get; set; }

            /// <summary>
            /// The three image members at fields 17 to 19 are opaque byte arrays, written only when
            /// non-null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17)]
            public byte[] engineBrandImg { get; set; }

            [global::ProtoBuf.ProtoMember(18)]
            public byte[] machineryBrandImg { get; set; }

            [global::ProtoBuf.ProtoMember(19)]
            public byte[] envImg { get; set; }
            #endregion
        }

        ///<summary>
        /// 上传非道路移正机械响应
        ///</summary>
        [global::ProtoBuf.ProtoContract(Name = @"Upload_NonMachinery_Response")]
        public class UploadNonMachineryResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unknown-field store for the non-road machinery reply.
            /// </summary>
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            /// <summary>
            /// Info starts as "", matching the other response classes.
            /// </summary>
            public UploadNonMachineryResponse() => Info = "";

            ///<summary>
            /// 0: 成功
            ///</summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"code")]
            public int Code { get; set; }

            /// <summary>
            /// Field 2, omitted when empty; the result is read from Code.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"info")]
            [global::System.ComponentModel.DefaultValue("")]
            public string Info { get; set; }
        }
    }
}
