using System;

namespace MMLib.Network
{
    /// <summary>
    /// A network connection to a remote peer was established.
    /// </summary>
    public delegate void ConnectedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// A network connection to a remote peer was disconnected.
    /// </summary>
    public delegate void DisconnectedEventHandler(object sender, DisconnectEventArgs e);

    /// <summary>
    /// Processes a complete incoming message from a remote peer.
    /// </summary>
    /// <param name="msgId">the id of the received message.</param>
    /// <param name="msgData">the data of the received message.</param>
    public delegate void NetMsgHandler(int msgId, byte[] msgData);
}
