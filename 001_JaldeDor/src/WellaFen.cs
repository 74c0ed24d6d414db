/*
 * Sends OTA command frames to a device over MQTT and waits for its answer. The constructor builds
 * the send and reply topic names from project, product and device IDs. MqttConnect must succeed
 * before Send: it connects, attaches the event handlers and subscribes to the reply topic. Send
 * publishes a frame and polls for up to ten seconds while the receive handler stores any reply in
 * ota_reply_data, the field both sides share. DisMqttConnect unsubscribes, detaches the handlers
 * and disconnects. All status text goes to the main form's ShowInfo.
 */
using System;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace JaldeDor {
    class WellaFen {
        MqttClient client = null;
        string MqttName = "MqttClient";
        string HostName = "broker.example";
        int HostPort = 1883;
        frmMain fm;
        string ota_send = "", ota_send_reply = "";
        byte[] ota_reply_data;
        public WellaFen(string hostName, int hostPort, string projectId, string productId, string deviceId, frmMain fm) {
            // Keeps only the part before the first slash, e.g. "host.example/path" becomes
            // "host.example".
            this.HostName = hostName.Split('/')[0];
            this.HostPort = hostPort;
            this.fm = fm;
            // With IDs "p1", "q2" and "d3", this yields "p1/q2/d3/ota/send" and
            // "p1/q2/d3/ota/send_reply".
            ota_send = projectId + "/" + productId + "/" + deviceId + "/ota/send";
            ota_send_reply = projectId + "/" + productId + "/" + deviceId + "/ota/send_reply";
        }
        public bool MqttConnect() {
            // Connecting again first tears down a live connection, so handlers and the
            // subscription are not doubled.
            if (client != null && client.IsConnected) {
                DisMqttConnect();
            }
            this.client = new MqttClient(HostName, HostPort, false, null, null, MqttSslProtocols.None);
            string sn = "WeldaVoTools_MQTT_Client";
            string username = sn;
            string password = "MQTT_PASSWORD_PLACEHOLDER";
            try {
                // Asks for a persistent session (clean session false) and a 180-second keep-alive;
                // the returned byte is the broker's connect code, and it is only logged.
                byte ret = this.client.Connect(sn, username, password, false, 180);
                this.ShowInfo(MsgType.Info, "mqttClient.Connect end(ret=" + ret + ")" + sn, MqttName);
            } catch (Exception err) {
                this.ShowInfo(MsgType.Error, "[ERR0]" + err.Message, this.MqttName);
            }
            // A failed connect returns false before any handler or subscription is attached.
            if (!this.client.IsConnected) {
                return false;
            }
            ShowInfo(MsgType.Info, "[" + this.client.ClientId + "]"+"MQTT服务器连接成功!!!", MqttName);
            this.client.ConnectionClosed += new MqttClient.ConnectionClosedEventHandler(this.mqttClient_ConnectionClosed);
            this.client.MqttMsgPublished += new MqttClient.MqttMsgPublishedEventHandler(this.mqttClient_MqttMsgPublished);
            this.client.MqttMsgPublishReceived += new MqttClient.MqttMsgPublishEventHandler(this.mqttClient_MqttMsgPublishReceived);
            this.client.MqttMsgSubscribed += new MqttClient.MqttMsgSubscribedEventHandler(this.mqttClient_MqttMsgSubscribed);
            this.client.MqttMsgUnsubscribed += new MqttClient.MqttMsgUnsubscribedEventHandler(this.mqttClient_MqttMsgUnsubscribed);
            string[] topics;
            byte[] qos;
            topics = new string[] { ota_send_reply };
            // QoS 1 means the broker delivers each message at least once.
            qos = new byte[] { QOS_LEVEL_AT_LEAST_ONCE };
            client.Subscribe(topics, qos);
            this.ShowInfo(MsgType.Info, "Subscribe OK!", this.MqttName);
            return true;
        }
        const byte QOS_LEVEL_AT_LEAST_ONCE = 0x01;
        public void DisMqttConnect() {
            ShowInfo(MsgType.Info, "[" + this.client.ClientId + "]" + "MQTT连接断开!!!", MqttName);
            try {
                string[] topics;
                topics = new string[] { ota_send_reply };
                client.Unsubscribe(topics);
                // Removing a freshly made delegate works because delegates compare equal by target
                // and method.
                this.client.ConnectionClosed -= new MqttClient.ConnectionClosedEventHandler(this.mqttClient_ConnectionClosed);
                this.client.MqttMsgPublished -= new MqttClient.MqttMsgPublishedEventHandler(this.mqttClient_MqttMsgPublished);
                this.client.MqttMsgPublishReceived -= new MqttClient.MqttMsgPublishEventHandler(this.mqttClient_MqttMsgPublishReceived);
                this.client.MqttMsgSubscribed -= new MqttClient.MqttMsgSubscribedEventHandler(this.mqttClient_MqttMsgSubscribed);
                this.client.MqttMsgUnsubscribed -= new MqttClient.MqttMsgUnsubscribedEventHandler(this.mqttClient_MqttMsgUnsubscribed);
                this.client.Disconnect();
            } catch (Exception err) {
                this.ShowInfo(MsgType.Error, "[Disconnect]" + err.Message, this.MqttName);
            }
        }

        public bool Send(byte command, byte[] inData, out byte[] outData) {
            outData = null;
            // Frame layout: the command byte, then the payload, e.g. command 0x02 with {0xAA,0xBB}
            // gives {0x02,0xAA,0xBB}.
            byte[] Data = new byte[inData.Length + 1];
            Data[0] = command; Array.Copy(inData, 0, Data, 1, inData.Length);
            // Cleared before publishing so that an earlier reply cannot end this wait.
            ota_reply_data = null;
            this.SendBuffer(ota_send, Data);
            DateTime st = DateTime.Now;
            while (true) {
                if (ota_reply_data != null) { break; }
                // Gives up after ten seconds with no reply, leaving outData null and returning
                // false.
                if ((DateTime.Now - st).TotalSeconds > 10) { break; }
                // Polling pumps the form's message loop so the UI keeps responding; the reply
                // arrives from the MQTT client's handler.
                fm.DoEvents();
            }
            if (ota_reply_data != null) { outData = this.ota_reply_data; return true; }
            return false;
        }
        private void mqttClient_MqttMsgUnsubscribed(object sender, MqttMsgUnsubscribedEventArgs e) {
            ShowInfo(MsgType.Info, "MqttMsgUnsubscribed:" + e.MessageId.ToString(), MqttName);
        }

        private void mqttClient_MqttMsgSubscribed(object sender, MqttMsgSubscribedEventArgs e) {
            ShowInfo(MsgType.Info, "MqttMsgSubscribed:" + e.MessageId.ToString(), MqttName);
        }

        /// <summary>
        /// Empty or null payloads are dropped, so they never end a pending Send.
        /// </summary>
        private void mqttClient_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e) {
            ShowInfo(MsgType.Info, "MqttMsgPublishReceived:" + e.Topic, MqttName);
            if (e.Message == null) { return; }
            if (e.Message.Length == 0) {
                return;
            }
            string[] tmp = e.Topic.Split('/');
            // For "p1/q2/d3/ota/send_reply", tmp[3] is "ota" and tmp[4] is "send_reply"; either
            // match stores the payload as the reply.
            if (tmp[3] == "ota" || tmp[4] == "send_reply") {
                ota_reply_data = e.Message;
            }
        }

        private void mqttClient_MqttMsgPublished(object sender, MqttMsgPublishedEventArgs e) {
        }

        private void mqttClient_ConnectionClosed(object sender, EventArgs e) {
            ShowInfo(MsgType.Info, "ConnectionClosed!!!", MqttName);
        }

        /// <summary>
        /// When the client is not connected, nothing is published and no error is shown, so Send
        /// just times out.
        /// </summary>
        private void SendBuffer(string topic, byte[] data){
            try {
                if (this.client.IsConnected) {
                    this.client.Publish(topic, data, QOS_LEVEL_AT_LEAST_ONCE, false);
                }
            }
            catch (Exception e) {
                this.ShowInfo(MsgType.Error, e.Message.ToString(), this.MqttName);
            }
        }
        void ShowInfo(MsgType type, string info, string source) {
            this.fm.ShowInfo(type, info, source);
        }
    }
}
