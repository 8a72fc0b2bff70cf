// A plain stand-in of the play-service sign-in component that answers the Connect button's
// message: it signs in at once, with no service behind it. It is not the real sign-in.
using UnityEngine;

public class PlayService : MonoBehaviour
{
    bool connected;

    public void ConnectToPlaySertivce()
    {
        connected = true;
        gameObject.SendMessage("PlayerConnectd");
    }

    /// <summary>Ends the connection, as the service does when it drops.</summary>
    public void Disconnect()
    {
        if (!connected)
            return;
        connected = false;
        gameObject.SendMessage("PlayerDisconected");
    }
}
