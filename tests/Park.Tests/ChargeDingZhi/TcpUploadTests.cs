/*
 * Runs interface 105's socket client against a loopback TcpListener and plays the platform side of
 * its length-prefixed protobuf protocol. The constructor sets the configured address and token,
 * calls SocketClient_105.Init and then Connection, and accepts the client's connection. xUnit
 * builds a new instance per test, so each test starts on a freshly accepted link whose first frame
 * is read as the authentication request. Receive and Send frame each MyProto.Command behind a
 * four-byte big-endian length, and Dispose closes the stream and the listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using BindingFlags = System.Reflection.BindingFlags;
using Park_charge;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Interface 105 (protobuf over TCP) against a listener on this machine, started as the booth's
    /// initDingzhi starts it (SocketClient_105.Init, then Connection to the configured address).
    /// </summary>
    public class TcpUploadTests : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// The platform's end of the accepted connection.
        /// </summary>
        private readonly NetworkStream platform;

        public TcpUploadTests()
        {
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            ParkConfig.ParkServer_DingZhi_JieKou105_serverIP = "127.0.0.1";
            ParkConfig.ParkServer_DingZhi_JieKou105_serverPort = port.ToString();
            ParkConfig.ParkServer_DingZhi_JieKou105_token = "token105";
            Type socket = typeof(DingZhi_JieKou105_Upload).Assembly.GetType("Park_charge.otherPay.定制项目._2024.SocketClient_105");
            // FlattenHierarchy finds Init and Connection even when they are declared on a base
            // class.
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            socket.GetMethod("Init", flags).Invoke(null, null);
            socket.GetMethod("Connection", flags).Invoke(null, new object[] { "127.0.0.1", (ushort)port });
            // Blocks until the client connects; the 10-second receive timeout makes a missing
            // frame fail the test instead of blocking it.
            TcpClient client = listener.AcceptTcpClient();
            client.ReceiveTimeout = 10000;
            platform = client.GetStream();
        }

        public void Dispose()
        {
            platform.Close();
            listener.Stop();
        }

        private MyProto.Command Receive()
        {
            byte[] head = Read(4);
            // The length is big-endian: head bytes 00 00 01 02 give a body of 258 bytes.
            return ProtoBufHelper.DeSerialize<MyProto.Command>(Read((head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]));
        }

        private byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            // NetworkStream.Read may return fewer bytes than asked, so reads repeat at the running
            // offset until count bytes are in.
            for (int read = 0; read < count;)
            {
                read += platform.Read(buffer, read, count - read);
            }
            return buffer;
        }

        private void Send(MyProto.Command command)
        {
            byte[] body = ProtoBufHelper.Serializeby(command);
            byte[] frame = new byte[body.Length + 4];
            // Same byte order as Receive: a 300-byte body gives the prefix 00 00 01 2C.
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Array.Copy(body, 0, frame, 4, body.Length);
            platform.Write(frame, 0, frame.Length);
        }

        [Fact]
        public void EntryRecordFollowsTheAuthenticationOnTheSocket()
        {
            MyProto.Command auth = Receive();
            Assert.Equal(MyProto.CommandNames.AuthenticationRequest, auth.commandName);
            Assert.Equal("token105", auth.authenticationRequest.Token);

            ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "冀T12345", plateColor = "黄色", parkInOutOrder = "order-1", InParkTime = DateTime.Now,
                InParkControlNumber = 2, inParkId = 77, parameterInfo = new ParameterInfo { paiFangDuan = "国5", vehicleModel = "解放" } };
            // The assertions below fix the mapping the upload applies, such as 国5 to vehicleStage
            // "5", 黄色 to plateColor "1" and the order number to associatedNo.
            DingZhi_JieKou105_Upload.UploadInOutData(plate, 1);

            MyProto.Command command = Receive();
            MyProto.UploadVehicleAccessRecordRequest record = command.uploadVehicleAccessRecordRequest;
            Assert.Equal(MyProto.CommandNames.UploadVehicleAccessRecordRequest, command.commandName);
            Assert.Equal(177, command.commandId);
            Assert.Equal("冀T12345", record.vehicleNo);
            Assert.Equal(1, record.accessType);
            Assert.Equal("5", record.vehicleStage);
            Assert.Equal("1", record.plateColor);
            Assert.Equal("2", record.vehSubtype);
            Assert.Equal("B02", record.gateCode);
            Assert.Equal("order-1", record.associatedNo);
            Assert.NotNull(record.accessTime);
        }

        [Fact]
        public void AcceptedAuthenticationMarksTheLinkAndStartsTheKeepAlive()
        {
            // Consumes the authentication request before answering it.
            Receive();
            // Code 1 is the answer the client must treat as accepted, after which a keep-alive
            // request is expected.
            Send(new MyProto.Command { commandId = 1, commandName = MyProto.CommandNames.AuthenticationResponse,
                authenticationResponse = new MyProto.AuthenticationResponse { Code = 1 } });

            Assert.Equal(MyProto.CommandNames.KeepAliveRequest, Receive().commandName);
            Assert.True(Park_manage.定制项目._2024.SocketClient_105.SysUpload105_AuthFlag);
        }
    }
}
