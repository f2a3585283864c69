namespace Transceiver
{
    /// <summary>
    /// What a remote reports, for RemoteEventHandler.
    /// </summary>
    public class RemoteEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// What the transceiver reports, for MessageEventHandler.
    /// </summary>
    public class MessageEventArgs : System.EventArgs
    {
    }
}
