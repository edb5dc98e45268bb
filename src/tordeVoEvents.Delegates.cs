/*
 * Declares the callback signatures for the library's events. Each takes the raising object first,
 * all but the two sniffer delegates then name the adapter by Guid, and most add a payload built
 * from the types in tordeVoStructs.cs.
 */
using System;

namespace tordeVo
{
    /// <summary>
    /// Shared shape for events that only need to say which adapter changed; IfaceId matches
    /// tordeVoInterfaceData.Id.
    /// </summary>
    public delegate void tordeVoEvent(object Sender, Guid IfaceId);
    /// <summary>
    /// Hands over only the raw frame bytes, with neither parsed metadata nor an adapter Guid.
    /// </summary>
    public delegate void tordeVoSnifferRawFrameReceived(object Sender, Byte[] Buffer);
    public delegate void tordeVoSnifferFrameReceived(object Sender, tordeVoSnifferFrameMetaData Meta, Byte[] Buffer);
    /// <summary>
    /// Old and New arrive together so a handler can compare both IP configurations in one call.
    /// </summary>
    public delegate void tordeVoIpChangedEvent(object Sender, Guid IfaceId, tordeVoIpSettings Old, tordeVoIpSettings New);
    public delegate void tordeVoMsmAdapterOperationModeChangeEvent(object Sender, Guid IfaceId, tordeVoOperationMode Mode);
    public delegate void tordeVoMsmRadioStateChangeEvent(object Sender, Guid IfaceId, tordeVoPhyRadioState State);
    public delegate void tordeVoMsmConnectionEvent(object Sender, Guid IfaceId, tordeVoMsmConnectionEventData Data);
    public delegate void tordeVoMsmSignalQualityChangeEvent(object Sender, Guid IfaceId, uint Quality);
    public delegate void tordeVoOneXAuthRestartedEvent(object Sender, Guid IfaceId, int Reason);
    public delegate void tordeVoOneXAuthUpdateEvent(object Sender, Guid IfaceId, tordeVoOneXStatusUpdate State);
    public delegate void tordeVoHostedNetworkStateChangeEvent(object Sender, Guid IfaceId, tordeVoHostedNetworkState OldState, tordeVoHostedNetworkState NewState, int Reason);
    public delegate void tordeVoHostedNetworkPeerStateChangeEvent(object Sender, Guid IfaceId, tordeVoHostedNetworkPeerState OldState, tordeVoHostedNetworkPeerState NewState, int Reason);
    /// <summary>
    /// Software and hardware radio states come as separate values, so a handler can tell which of
    /// the two reports the radio off.
    /// </summary>
    public delegate void tordeVoHostedNetworkRadioStateChangeEvent(object Sender, Guid IfaceId, tordeVoRadioState SoftwareState, tordeVoRadioState HardwareState);
}
