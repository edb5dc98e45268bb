/*
 * Turns native WLAN service notifications into component events in two stages. The service calls
 * WlanNotificationCallback, which finds the component through the GCHandle passed as context.
 * EventReceived then picks a decoder by notification source, and the decoder copies the native
 * payload into a library message that is posted to FReceiver. The receiver later hands each
 * message to MessageReceived, which switches on the message id, casts to the matching message type
 * and calls a protected Do method that raises the public event. InternalOpen opens the receiver
 * before it registers for notifications, and it keeps one IpMonitor per interface in FIfaces,
 * which MessageReceived updates as interfaces arrive and leave; InternalClose tears all of this
 * down.
 */
namespace tordeVo
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  using wclCommon;

  public partial class tordeVoEvents : wclCustomWiFiComponent
  {
    /// <summary>
    /// Delegate handed to WlanRegisterNotification. It is kept in a field while registered because
    /// a function pointer held by native code does not keep the delegate alive for the garbage
    /// collector. Cleared on close, or when registration fails.
    /// </summary>
    private Api.Wlan.WLAN_NOTIFICATION_CALLBACK FCb;
    /// <summary>
    /// GCHandle to this component, stored as an IntPtr and passed as the notification context;
    /// WlanNotificationCallback casts it back to the component. Allocated in InternalOpen and freed
    /// in InternalClose or when registration fails; IntPtr.Zero otherwise.
    /// </summary>
    private IntPtr FHdl;
    /// <summary>
    /// IP monitors, one per interface whose monitor started; they are matched by their Id when an
    /// interface is removed. Null while the component is closed.
    /// </summary>
    private List<IpMonitor> FIfaces;
    /// <summary>
    /// Queue between the WLAN callback and the event handlers; the IP monitors are given the same
    /// receiver. Null while the component is closed.
    /// </summary>
    private wclMessageReceiver FReceiver;

    /// <summary>
    /// Runs inside the native callback, so it only decodes and posts, and no event handler is
    /// called from here. Notifications that arrive while the component is not Active are dropped,
    /// and a source other than the four listed leaves msg null.
    /// </summary>
    private void EventReceived(Api.Wlan.WLAN_NOTIFICATION_DATA Event)
    {
      if (this.Active)
      {
        wclMessage msg = null;
        switch (Event.NotificationSource)
        {
          case Api.Wlan.WLAN_NOTIFICATION_SOURCE_ACM:
            this.AcmEventReceived(Event, out msg);
            break;
          case Api.Wlan.WLAN_NOTIFICATION_SOURCE_MSM:
            this.MsmEventReceived(Event, out msg);
            break;
          case Api.Wlan.WLAN_NOTIFICATION_SOURCE_HNWK:
            this.HwkEventReceived(Event, out msg);
            break;
          case Api.Wlan.WLAN_NOTIFICATION_SOURCE_ONEX:
            this.OneXEventReceived(Event, out msg);
            break;
        }

        // Each decoder leaves the message null for a code it does not handle, or when a payload it
        // needs is missing; nothing is posted then.
        if (msg != null)
        {
          // The result of Post is not checked, and the message is released right after the call
          // whatever Post returned.
          this.FReceiver.Post(msg, false);
          msg.Release();
        }
      }
    }

    /// <summary>
    /// Decodes an ACM notification. The native codes are not the message ids: codes 12 to 24 map
    /// to ids out of their order. Most codes carry no payload, so unlike the other decoders a null
    /// payload only drops the codes that need one.
    /// </summary>
    private void AcmEventReceived(Api.Wlan.WLAN_NOTIFICATION_DATA Event, out wclMessage Msg)
    {
      // Set first so that every early return below leaves no message.
      Msg = null;

      // The interface GUID is the one value every message built below carries.
      var id = Event.InterfaceGuid;
      // Only the payload-free codes and the five connection codes set tp. The other payload codes
      // build their own message and return inside the switch.
      byte tp = 0;
      switch ((Api.Wlan.WLAN_NOTIFICATION_ACM)Event.NotificationCode)
      {
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_autoconf_enabled:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_AUTOCONF_ENABLED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_autoconf_disabled:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_AUTOCONF_DISABLED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_background_scan_enabled:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_BACKGROUND_SCAN_ENABLED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_background_scan_disabled:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_BACKGROUND_SCAN_DISABLED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_complete:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_SCAN_COMPLETE;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_filter_list_change:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_FILTER_LIST_CHANGE;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_interface_arrival:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_INTERFACE_ARRIVAL;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_interface_removal:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_INTERFACE_REMOVAL;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_profile_change:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_PROFILE_CHANGE;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_profiles_exhausted:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_PROFILES_EXHAUSTED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_network_not_available:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_NETWORK_NOT_AVAILABLE;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_network_available:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_NETWORK_AVAILABLE;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_profile_unblocked:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_PROFILE_UNBLOCKED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_profile_blocked:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_PROFILE_BLOCKED;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_list_refresh:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_SCAN_LIST_REFRESH;
          break;
        // The operational state is not carried, only that it changed.
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_operational_state_change:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_OPERATIONLA_STATE_CHANGE;
          break;

        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_bss_type_change:
          // The BSS type, power setting, scan failure reason and ad hoc state payloads are each
          // one 32-bit value read from pData, cast through uint to the native enumeration, then
          // mapped by Converter.
          if (Event.pData != IntPtr.Zero)
            Msg = new tordeVoAcmBssTypeChangeMessage(id,
              Converter.ConvertBssType((Api.Wlan.DOT11_BSS_TYPE)(uint)Marshal.ReadInt32(Event.pData)));
          return;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_power_setting_change:
          if (Event.pData != IntPtr.Zero)
            Msg = new tordeVoAcmPowerSettingChangeMessage(id,
              Converter.ConvertPowerSettings((Api.Wlan.WLAN_POWER_SETTING)(uint)Marshal.ReadInt32(Event.pData)));
          return;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_fail:
          if (Event.pData != IntPtr.Zero)
            Msg = new tordeVoAcmScanFailMessage(id,
              Converter.ConvertReason((Api.Wlan.WLAN_REASON_CODE)(uint)Marshal.ReadInt32(Event.pData)));
          return;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_adhoc_network_state_change:
          if (Event.pData != IntPtr.Zero)
            Msg = new tordeVoAcmAdHocNetworkStateChangeMessage(id,
              Converter.ConvertAdHocNetworkState((Api.Wlan.WLAN_ADHOC_NETWORK_STATE)(uint)Marshal.ReadInt32(Event.pData)));
          return;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_screen_power_change:
          // The payload is a 4-byte BOOL.
          if (Event.pData != IntPtr.Zero)
            Msg = new tordeVoAcmScreenPowerChangeMessage(id, Marshal.ReadInt32(Event.pData) != 0);
          return;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_profile_name_change:
          // Two null-terminated wide strings follow each other: the old name, then the new one.
          if (Event.pData != IntPtr.Zero)
          {
            string oldName = Marshal.PtrToStringUni(Event.pData);
            // The new name starts after the old name's characters and its terminator, at two bytes
            // per UTF-16 character. For an old name "Home" of 4 characters the offset is (4 + 1) *
            // 2 = 10 bytes.
            string newName = Marshal.PtrToStringUni(wclHelpers.IncPtr(Event.pData, (oldName.Length + 1) * 2));
            Msg = new tordeVoAcmProfileNameChangeMessage(id, oldName, newName);
          }
          return;

        // These five codes leave the switch with tp set and go on to the shared connection record
        // decoding below; tp is what tells them apart.
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_start:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_CONNECTION_START;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_complete:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_CONNECTION_COMPLETE;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_attempt_fail:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_CONNECTION_ATTEMPT_FAIL;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_disconnecting:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_DISCONNECTING;
          break;
        case Api.Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_disconnected:
          tp = tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_DISCONNECTED;
          break;

        // Any code not listed produces no message.
        default:
          return;
      }

      // The test treats the five connection ids as one contiguous range from CONNECTION_START to
      // DISCONNECTED. Every simple id outside that range gets a plain tordeVoMessage carrying only
      // the interface GUID, and an id inside it goes on to read the connection record.
      if (tp < tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_CONNECTION_START ||
        tp > tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_DISCONNECTED)
      {
        Msg = new tordeVoMessage(tp, id);
        return;
      }

      // The five connection codes share the connection record and its inline profile XML.
      if (Event.pData == IntPtr.Zero)
        return;

      // The record wrapper is built from the native pointer, and the profile name and profile XML
      // strings are taken from it.
      Api.Wlan.WLAN_CONNECTION_NOTIFICATION_DATA rec = new Api.Wlan.WLAN_CONNECTION_NOTIFICATION_DATA(Event.pData);
      var data = new tordeVoAcmConnectionEventData();
      data.ConnectionMode = Converter.ConvertConnectionMode(rec.wlanConnectionMode);
      // The record holds the name in a fixed buffer; the name ends at its first null.
      int len = rec.strProfileName.IndexOf('\0');
      // For a buffer holding "Home" followed by nulls, IndexOf returns 4 and the name becomes
      // "Home". If no null is found, len is -1 and the whole buffer is kept.
      data.ProfileName = len < 0 ? rec.strProfileName : rec.strProfileName.Substring(0, len);
      data.Ssid = Converter.ConvertSsid(rec.dot11Ssid);
      data.BssType = Converter.ConvertBssType(rec.dot11BssType);
      data.SecurityEnabled = rec.bSecurityEnabled;
      data.Reason = Converter.ConvertReason(rec.wlanReasonCode);
      // The native flag bits differ from the library ones, so each is mapped on its own.
      data.Flags = 0;
      // Only these two native bits are checked; any other bit set in dwFlags is not carried into
      // Flags.
      if ((rec.dwFlags & Api.Wlan.WLAN_CONNECTION_NOTIFICATION_ADHOC_NETWORK_FORMED) != 0)
        data.Flags |= tordeVoConnectionFlag.cfAdHocNetworkFormed;
      if ((rec.dwFlags & Api.Wlan.WLAN_CONNECTION_NOTIFICATION_CONSOLE_USER_PROFILE) != 0)
        data.Flags |= tordeVoConnectionFlag.cfConsoleUserProfile;
      data.ProfileXml = rec.strProfileXml;

      // tp is kept in the message so that MessageReceived can tell the five connection events
      // apart, since they share one message type and one data type.
      Msg = new tordeVoAcmConnectionMessage(tp, id, data);
    }

    /// <summary>
    /// Finds the PHY type at Index in the capability list of the interface.
    /// </summary>
    private int GetPhyType(Guid IfaceId, uint Index, out tordeVoPhy Phy)
    {
      // Phy stays phyUnknown on every failure path, so callers check the result before using it.
      Phy = tordeVoPhy.phyUnknown;

      IntPtr data = IntPtr.Zero;
      // On success the service allocates the capability block and returns its address in data.
      int res = Converter.DecodeWlanError(Api.Wlan.WlanGetInterfaceCapability(this.Handle, IfaceId, IntPtr.Zero, ref data));
      if (res == wclErrors.WCL_E_SUCCESS)
      {
        Api.Wlan.WLAN_INTERFACE_CAPABILITY cap = (Api.Wlan.WLAN_INTERFACE_CAPABILITY)
          Marshal.PtrToStructure(data, typeof(Api.Wlan.WLAN_INTERFACE_CAPABILITY));
        // The block is freed as soon as it has been copied into the managed structure, and nothing
        // below reads native memory.
        Api.Wlan.WlanFreeMemory(data);

        // Only the first dwNumberOfSupportedPhys entries are PHY types.
        if (Index >= cap.dwNumberOfSupportedPhys)
          res = wclErrors.WCL_E_INVALIDARG;
        else
          Phy = Converter.ConvertPhy(cap.dot11PhyTypes[Index]);
      }
      // Returns the decoded error of the capability query, WCL_E_INVALIDARG for an index out of
      // range, or WCL_E_SUCCESS; MsmEventReceived only compares the result with 0.
      return res;
    }

    /// <summary>
    /// Called by the WLAN service on its own thread. Context is the handle of the component that
    /// registered.
    /// </summary>
    private static void WlanNotificationCallback(ref Api.Wlan.WLAN_NOTIFICATION_DATA Data, IntPtr Context)
    {
      ((tordeVoEvents)((GCHandle)Context).Target).EventReceived(Data);
    }

    /// <summary>
    /// Decodes hosted network notifications. Every code here needs a payload, so a null pData drops
    /// them all. Each code's payload is a different native record copied with PtrToStructure, and
    /// codes not listed leave Msg null.
    /// </summary>
    private void HwkEventReceived(Api.Wlan.WLAN_NOTIFICATION_DATA Event, out wclMessage Msg)
    {
      Msg = null;
      if (Event.pData == IntPtr.Zero)
        return;

      var id = Event.InterfaceGuid;
      switch ((Api.Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE)Event.NotificationCode)
      {
        case Api.Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE.wlan_hosted_network_state_change:
          Api.Wlan.WLAN_HOSTED_NETWORK_STATE_CHANGE_REC rec =
            (Api.Wlan.WLAN_HOSTED_NETWORK_STATE_CHANGE_REC)
            Marshal.PtrToStructure(Event.pData, typeof(Api.Wlan.WLAN_HOSTED_NETWORK_STATE_CHANGE_REC));

          // Old state, new state and reason are all converted to library values, and the raw
          // native values are not kept.
          Msg = new tordeVoHostedNetworkStateChangeMessage(
            id,
            Converter.ConvertHostedNetworkState(rec.OldState),
            Converter.ConvertHostedNetworkState(rec.NewState),
            Converter.ConvertHostedNetworkReason(rec.StateChangeReason));
          break;
        case Api.Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE.wlan_hosted_network_peer_state_change:
          Api.Wlan.WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC peerRec =
            (Api.Wlan.WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC)
            Marshal.PtrToStructure(Event.pData, typeof(Api.Wlan.WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC));

          // Two separate snapshots are built, one from before the change and one from after, each
          // holding the peer MAC and its authentication state.
          var oldState = new tordeVoHostedNetworkPeerState();
          oldState.Mac = Converter.ConvertMac(peerRec.OldState.PeerMacAddress);
          oldState.AuthState = Converter.ConvertHostedNetworkPeerAuthState(peerRec.OldState.PeerAuthState);
          var newState = new tordeVoHostedNetworkPeerState();
          newState.Mac = Converter.ConvertMac(peerRec.NewState.PeerMacAddress);
          newState.AuthState = Converter.ConvertHostedNetworkPeerAuthState(peerRec.NewState.PeerAuthState);
          Msg = new tordeVoHostedNetworkPeerStateChangeMessage(
            id,
            oldState,
            newState,
            Converter.ConvertHostedNetworkReason(peerRec.PeerStateChangeReason));
          break;
        case Api.Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE.wlan_hosted_network_radio_state_change:
          Api.Wlan.WLAN_HOSTED_NETWORK_RADIO_STATE radioRec =
            (Api.Wlan.WLAN_HOSTED_NETWORK_RADIO_STATE)
            Marshal.PtrToStructure(Event.pData, typeof(Api.Wlan.WLAN_HOSTED_NETWORK_RADIO_STATE));

          // Both the software and the hardware radio state are converted and passed on.
          Msg = new tordeVoHostedNetworkRadioStateChangeMessage(
            id,
            Converter.ConvertRadioState(radioRec.dot11SoftwareRadioState),
            Converter.ConvertRadioState(radioRec.dot11HardwareRadioState));
          break;
      }
    }

    /// <summary>
    /// Decodes MSM notifications. Unlike the ACM decoder, it drops every code when pData is null,
    /// including the link codes whose messages carry no payload.
    /// </summary>
    private void MsmEventReceived(Api.Wlan.WLAN_NOTIFICATION_DATA Event, out wclMessage Msg)
    {
      Msg = null;
      if (Event.pData == IntPtr.Zero)
        return;

      var id = Event.InterfaceGuid;
      switch ((Api.Wlan.WLAN_NOTIFICATION_MSM)Event.NotificationCode)
      {
        // All eleven of these codes carry the same WLAN_MSM_NOTIFICATION_DATA record and fill one
        // data type; only the message id differs.
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_associating:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_associated:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_authenticating:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_connected:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_roaming_start:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_roaming_end:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_disassociating:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_disconnected:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_peer_join:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_peer_leave:
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_adapter_removal:
          // The record is copied into managed memory at once, and every field below comes from
          // that copy.
          Api.Wlan.WLAN_MSM_NOTIFICATION_DATA rec =
            (Api.Wlan.WLAN_MSM_NOTIFICATION_DATA)
            Marshal.PtrToStructure(Event.pData, typeof(Api.Wlan.WLAN_MSM_NOTIFICATION_DATA));

          var data = new tordeVoMsmConnectionEventData();
          data.ConnectionMode = Converter.ConvertConnectionMode(rec.wlanConnectionMode);
          // Unlike the ACM connection path, the profile name is taken as the record gives it, with
          // no trimming at a null.
          data.ProfileName = rec.strProfileName;
          data.Ssid = Converter.ConvertSsid(rec.dot11Ssid);
          data.BssType = Converter.ConvertBssType(rec.dot11BssType);
          data.Mac = Converter.ConvertMac(rec.dot11MacAddr);
          data.SecurityEnabled = rec.bSecurityEnabled;
          data.FirstPeer = rec.bFirstPeer;
          data.LastPeer = rec.bLastPeer;
          data.Reason = Converter.ConvertReason(rec.wlanReasonCode);

          // The ids 31 to 40 and the default 41 match the cases in MessageReceived. The default
          // can only be reached by adapter removal, the one remaining code of the outer group, so
          // it gets 41.
          byte tp;
          switch ((Api.Wlan.WLAN_NOTIFICATION_MSM)Event.NotificationCode)
          {
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_associating:
              tp = 31;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_associated:
              tp = 32;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_authenticating:
              tp = 33;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_connected:
              tp = 34;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_roaming_start:
              tp = 35;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_roaming_end:
              tp = 36;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_disassociating:
              tp = 37;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_disconnected:
              tp = 38;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_peer_join:
              tp = 39;
              break;
            case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_peer_leave:
              tp = 40;
              break;
            default:
              tp = 41;
              break;
          }

          Msg = new tordeVoMsmConnectionMessage(tp, id, data);
          break;
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_radio_state_change:
          // This payload names the PHY by its index in the interface's capability list, not by its
          // type.
          Api.Wlan.WLAN_PHY_RADIO_STATE psRec =
            (Api.Wlan.WLAN_PHY_RADIO_STATE)
            Marshal.PtrToStructure(Event.pData, typeof(Api.Wlan.WLAN_PHY_RADIO_STATE));

          tordeVoPhyRadioState state = new tordeVoPhyRadioState();
          // The index is turned into a PHY type by a second native query. If that query fails or
          // the index is out of range, no message is posted for this change.
          if (this.GetPhyType(id, psRec.dwPhyIndex, out state.Phy) == 0)
          {
            state.SoftwareState = Converter.ConvertRadioState(psRec.dot11SoftwareRadioState);
            state.HardwareState = Converter.ConvertRadioState(psRec.dot11HardwareRadioState);
            Msg = new tordeVoMsmRadioStateChangeMessage(id, state);
          }
          break;
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_signal_quality_change:
          // The quality is a 32-bit value read straight from pData and passed on without
          // conversion.
          Msg = new tordeVoMsmSignalQualityChangeMessage(id, (uint)Marshal.ReadInt32(Event.pData));
          break;
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_adapter_operation_mode_change:
          // The raw 32-bit operation mode is mapped by Converter.
          Msg = new tordeVoMsmAdapterOperationModeChangeMessage(
            id,
            Converter.ConvertOperationMode((uint)Marshal.ReadInt32(Event.pData)));
          break;
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_link_degraded:
          // The two link messages carry only the interface GUID.
          Msg = new tordeVoMsmLinkDegradedMessage(id);
          break;
        case Api.Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_link_improved:
          Msg = new tordeVoMsmLinkImprovedMessage(id);
          break;
      }
    }

    /// <summary>
    /// Decodes 802.1X notifications. A result update is one native block whose optional parts are
    /// each located by an offset and size pair, with the offset relative to the record that holds
    /// it, and whose presence is marked by flag bits. An auth restart carries a single 32-bit
    /// reason.
    /// </summary>
    private void OneXEventReceived(Api.Wlan.WLAN_NOTIFICATION_DATA Event, out wclMessage Msg)
    {
      Msg = null;
      if (Event.pData == IntPtr.Zero)
        return;

      var id = Event.InterfaceGuid;
      switch ((Api.Wlan.ONEX_NOTIFICATION_TYPE)Event.NotificationCode)
      {
        case Api.Wlan.ONEX_NOTIFICATION_TYPE.OneXNotificationTypeResultUpdate:
          var status = new tordeVoOneXStatusUpdate();
          var updRec = (Api.Wlan.ONEX_RESULT_UPDATE_DATA)
            Marshal.PtrToStructure(Event.pData, typeof(Api.Wlan.ONEX_RESULT_UPDATE_DATA));
          // status.Status is filled from the fixed part of the update record, with reason and
          // error converted into library codes.
          status.Status.Status = Converter.ConvertOneXAuthStatus(updRec.oneXStatus.authStatus);
          status.Status.Reason = Converter.ConvertReason((Api.Wlan.WLAN_REASON_CODE)updRec.oneXStatus.dwReason);
          status.Status.Error = Converter.DecodeWlanError(updRec.oneXStatus.dwError);
          status.BackendSupport = Converter.ConvertOneXEapMethodBackendSupport(updRec.BackendSupport);
          status.BackendEngaged = updRec.fBackendEngaged;

          // by default parameters are not provided
          status.AuthParams.UpdatePending = false;
          status.AuthParams.Profile.SupplicantMode = tordeVoOneXSupplicantMode.oxSupplicantModeInvalid;
          status.AuthParams.Profile.AuthMode = tordeVoOnexXAuthMode.oxAuthModeInvalid;
          status.AuthParams.Profile.HeldPeriod = 0;
          status.AuthParams.Profile.AuthPeriod = 0;
          status.AuthParams.Profile.StartPeriod = 0;
          status.AuthParams.Profile.MaxStart = 0;
          status.AuthParams.Profile.MaxAuthFailures = 0;
          status.AuthParams.Profile.NetworkAuthTimeout = 0;
          status.AuthParams.Profile.NetworkAuthWithUITimeout = 0;
          status.AuthParams.Profile.AllowLogonDialogs = false;
          status.AuthParams.Profile.UserBasedVLan = false;
          status.AuthParams.AuthIdentity = tordeVoOneXAuthIdentity.oxAuthIdentityUnknown;
          status.AuthParams.QuarantineState = tordeVoIsolationState.isInvalid;
          status.AuthParams.SessiondId = 0;
          status.AuthParams.Identity = "";
          status.AuthParams.UserName = "";
          status.AuthParams.Domain = "";

          IntPtr ptr = IntPtr.Zero;
          // Bit 1 of the update flags marks the auth parameters as present, and a zero size is
          // treated as absent too. Their offset counts from the start of the notification payload,
          // so with dwOffset 40 the parameters start 40 bytes after pData.
          if ((updRec.dwFlags & 1) != 0 && updRec.authParams.dwSize != 0)
          {
            ptr = wclHelpers.IncPtr(Event.pData, (int)updRec.authParams.dwOffset);
            Api.Wlan.ONEX_AUTH_PARAMS authParams = (Api.Wlan.ONEX_AUTH_PARAMS)
              Marshal.PtrToStructure(ptr, typeof(Api.Wlan.ONEX_AUTH_PARAMS));
            status.AuthParams.UpdatePending = authParams.fUpdatePending;
            status.AuthParams.AuthIdentity = Converter.ConvertOneXAuthIdentity(authParams.authIdentity);
            status.AuthParams.QuarantineState = Converter.ConvertIsolationState(authParams.dwQuarantineState);

            // Each optional field has its own presence bit (1 session, 2 user token, 4 user profile,
            // 8 identity, 16 user name, 32 domain). Fields without their bit keep the defaults set
            // above.
            if ((authParams.dwFlags & 1) != 0)
              status.AuthParams.SessiondId = authParams.dwSessionId;
            // These string offsets count from the start of the auth parameters (ptr), not from
            // pData. Each string is read up to its terminating null.
            if ((authParams.dwFlags & 8) != 0 && authParams.Identity.dwSize != 0)
              status.AuthParams.Identity = Marshal.PtrToStringUni(wclHelpers.IncPtr(ptr, (int)authParams.Identity.dwOffset));
            if ((authParams.dwFlags & 16) != 0 && authParams.UserName.dwSize != 0)
              status.AuthParams.UserName = Marshal.PtrToStringUni(wclHelpers.IncPtr(ptr, (int)authParams.UserName.dwOffset));
            if ((authParams.dwFlags & 32) != 0 && authParams.Domain.dwSize != 0)
              status.AuthParams.Domain = Marshal.PtrToStringUni(wclHelpers.IncPtr(ptr, (int)authParams.Domain.dwOffset));

            if (authParams.oneXConnProfile.dwSize != 0)
            {
              // The profile offset also counts from the auth parameters. Moving ptr to the profile
              // here has no effect on the EAP error block below, which computes its own address
              // from pData again.
              ptr = wclHelpers.IncPtr(ptr, (int)authParams.oneXConnProfile.dwOffset);
              var connProfile = (Api.Wlan.ONEX_CONNECTION_PROFILE)
                Marshal.PtrToStructure(ptr, typeof(Api.Wlan.ONEX_CONNECTION_PROFILE));

              // Each profile field is copied only when its own bit is set; bit 1 is not read.
              // Fields without their bit keep the invalid or zero defaults set above.
              if ((connProfile.dwFlags & 2) != 0)
                status.AuthParams.Profile.SupplicantMode = Converter.ConvertOneXSupplicantMode(connProfile.supplicantMode);
              if ((connProfile.dwFlags & 4) != 0)
                status.AuthParams.Profile.AuthMode = Converter.ConvertAuthMode(connProfile.authMode);
              if ((connProfile.dwFlags & 8) != 0)
                status.AuthParams.Profile.HeldPeriod = connProfile.dwHeldPeriod;
              if ((connProfile.dwFlags & 16) != 0)
                status.AuthParams.Profile.AuthPeriod = connProfile.dwAuthPeriod;
              if ((connProfile.dwFlags & 32) != 0)
                status.AuthParams.Profile.StartPeriod = connProfile.dwStartPeriod;
              if ((connProfile.dwFlags & 64) != 0)
                status.AuthParams.Profile.MaxStart = connProfile.dwMaxStart;
              if ((connProfile.dwFlags & 128) != 0)
                status.AuthParams.Profile.MaxAuthFailures = connProfile.dwMaxAuthFailures;
              if ((connProfile.dwFlags & 256) != 0)
                status.AuthParams.Profile.NetworkAuthTimeout = connProfile.dwNetworkAuthTimeout;
              if ((connProfile.dwFlags & 512) != 0)
                status.AuthParams.Profile.AllowLogonDialogs = connProfile.bAllowLogonDialogs;
              if ((connProfile.dwFlags & 1024) != 0)
                status.AuthParams.Profile.NetworkAuthWithUITimeout = connProfile.dwNetworkAuthWithUITimeout;
              if ((connProfile.dwFlags & 2048) != 0)
                status.AuthParams.Profile.UserBasedVLan = connProfile.bUserBasedVLan;
            }
          }

          // The EAP error defaults are zero, empty GUIDs and empty strings, and they are kept when
          // no error block is present.
          status.EapError.Error = 0;
          status.EapError.MethodType.EapType.EapType = 0;
          status.EapError.MethodType.EapType.VendorId = 0;
          status.EapError.MethodType.EapType.VendorType = 0;
          status.EapError.MethodType.AuthorId = 0;
          status.EapError.Reason = 0;
          status.EapError.RootCauseGuid = Guid.Empty;
          status.EapError.RepairGuid = Guid.Empty;
          status.EapError.HelpLinkGuid = Guid.Empty;
          status.EapError.RootCauseString = "";
          status.EapError.RepairString = "";

          // Bit 2 of the update flags marks an EAP error block. Like the auth parameters, its
          // offset counts from pData.
          if ((updRec.dwFlags & 2) != 0 && updRec.eapError.dwSize != 0)
          {
            ptr = wclHelpers.IncPtr(Event.pData, (int)updRec.eapError.dwOffset);
            Api.Wlan.ONEX_EAP_ERROR eapErr = (Api.Wlan.ONEX_EAP_ERROR)
              Marshal.PtrToStructure(ptr, typeof(Api.Wlan.ONEX_EAP_ERROR));
            status.EapError.Error = Converter.DecodeWlanError(eapErr.dwWinError);
            status.EapError.MethodType.EapType.EapType = eapErr.type.eapType.type;
            status.EapError.MethodType.EapType.VendorId = eapErr.type.eapType.dwVendorId;
            status.EapError.MethodType.EapType.VendorType = eapErr.type.eapType.dwVendorType;
            status.EapError.MethodType.AuthorId = eapErr.type.dwAuthorId;
            status.EapError.Reason = Converter.ConvertReason((Api.Wlan.WLAN_REASON_CODE)eapErr.dwReasonCode);
            status.EapError.RootCauseGuid = eapErr.rootCauseGuid;
            status.EapError.RepairGuid = eapErr.repairGuid;
            status.EapError.HelpLinkGuid = eapErr.helpLinkGuid;
            // The two strings are located from the start of the EAP error record, each behind its
            // own flag bit: 1 for the root cause and 2 for the repair string.
            if ((eapErr.dwFlags & 1) != 0 && eapErr.RootCauseString.dwSize != 0)
              status.EapError.RootCauseString = Marshal.PtrToStringUni(wclHelpers.IncPtr(ptr, (int)eapErr.RootCauseString.dwOffset));
            if ((eapErr.dwFlags & 2) != 0 && eapErr.RepairString.dwSize != 0)
              status.EapError.RepairString = Marshal.PtrToStringUni(wclHelpers.IncPtr(ptr, (int)eapErr.RepairString.dwOffset));
          }

          // The update is posted whenever pData is set, with defaults for every part that was
          // absent.
          Msg = new tordeVoOnexAuthUpdateMessage(id, status);
          break;
        case Api.Wlan.ONEX_NOTIFICATION_TYPE.OneXNotificationTypeAuthRestarted:
          // The restart reason is a single 32-bit value in the payload.
          Msg = new tordeVoOnexAuthRestartedMessage(id, 
            Converter.ConvertOneXAuthRestartReason((Api.Wlan.ONEX_AUTH_RESTART_REASON)(uint)Marshal.ReadInt32(Event.pData)));
          break;
      }
    }

    /// <summary>
    /// Called by the receiver for each posted message. Only category 2 messages are handled, and
    /// only while the component is Active, so messages still queued when it stops being Active are
    /// dropped. Each id is cast to the message type its decoder creates, and posting another type
    /// under one of these ids would throw InvalidCastException. Ids not listed are ignored.
    /// </summary>
    private void MessageReceived(wclMessage Message)
    {
      if (Message != null && Message.Category == 2 && this.Active)
        switch (Message.Id)
        {
          case 1:
            DoAcmAutoconfEnabled(((tordeVoMessage)Message).IfaceId); break;
          case 2:
            DoAcmAutoconfDisabled(((tordeVoMessage)Message).IfaceId); break;
          case 3:
            DoAcmBackgroundScanEnabled(((tordeVoMessage)Message).IfaceId); break;
          case 4:
            DoAcmBackgroundScanDisabled(((tordeVoMessage)Message).IfaceId); break;
          case 5:
            DoAcmBssTypeChange(((tordeVoAcmBssTypeChangeMessage)Message).IfaceId,
              ((tordeVoAcmBssTypeChangeMessage)Message).BssType);
            break;
          case 6:
            DoAcmPowerSettingChange(((tordeVoAcmPowerSettingChangeMessage)Message).IfaceId,
              ((tordeVoAcmPowerSettingChangeMessage)Message).Setting);
            break;
          case 7:
            DoAcmScanComplete(((tordeVoMessage)Message).IfaceId);
            break;
          case 8:
            DoAcmScanFail(((tordeVoAcmScanFailMessage)Message).IfaceId,
              ((tordeVoAcmScanFailMessage)Message).Reason);
            break;
          case 9:
            DoAcmConnectionStart(((tordeVoAcmConnectionMessage)Message).IfaceId,
              ((tordeVoAcmConnectionMessage)Message).Data);
            break;
          case 10:
            DoAcmConnectionComplete(((tordeVoAcmConnectionMessage)Message).IfaceId,
              ((tordeVoAcmConnectionMessage)Message).Data);
            break;
          case 11:
            DoAcmConnectionAttemptFail(((tordeVoAcmConnectionMessage)Message).IfaceId,
              ((tordeVoAcmConnectionMessage)Message).Data);
            break;
          case 12:
            DoAcmDisconnecting(((tordeVoAcmConnectionMessage)Message).IfaceId,
              ((tordeVoAcmConnectionMessage)Message).Data);
            break;
          case 13:
            DoAcmDisconnected(((tordeVoAcmConnectionMessage)Message).IfaceId,
              ((tordeVoAcmConnectionMessage)Message).Data);
            break;
          case 14:
            DoAcmFilterListChange(((tordeVoMessage)Message).IfaceId);
            break;
          case 15:
            var g = ((tordeVoMessage)Message).IfaceId;
            // A new interface is given an IpMonitor with the same receiver before the arrival
            // event is raised. If the monitor does not start, the interface is not monitored, but
            // the event is still raised.
            IpMonitor mon = new IpMonitor(g, this.FReceiver);
            if (mon.Start())
              this.FIfaces.Add(mon);
            DoAcmInterfaceArrival(g);
            break;
          case 16:
            g = ((tordeVoMessage)Message).IfaceId;
            // Only the first monitor with this Id is stopped and removed. The break right after
            // Remove is required, because continuing a foreach over a List after changing it
            // throws InvalidOperationException. If no monitor matches, the removal event is still
            // raised.
            foreach (IpMonitor m in this.FIfaces)
              if (m.Id == g)
              {
                m.Stop();
                this.FIfaces.Remove(m);
                break;
              }
            DoAcmInterfaceRemoval(g);
            break;
          case 17:
            DoAcmProfileChange(((tordeVoMessage)Message).IfaceId);
            break;
          case 19:
            DoAcmProfilesExhausted(((tordeVoMessage)Message).IfaceId);
            break;
          case 21:
            DoAcmNetworkAvailable(((tordeVoMessage)Message).IfaceId);
            break;
          case 20:
            DoAcmNetworkNotAvailable(((tordeVoMessage)Message).IfaceId);
            break;
          case 22:
            DoAcmAdHocNetworkStateChange(((tordeVoAcmAdHocNetworkStateChangeMessage)Message).IfaceId,
              ((tordeVoAcmAdHocNetworkStateChangeMessage)Message).State);
            break;
          case 23:
            DoAcmScreenPowerChange(((tordeVoAcmScreenPowerChangeMessage)Message).IfaceId,
              ((tordeVoAcmScreenPowerChangeMessage)Message).SwitchedOn);
            break;
          case 18:
            DoAcmProfileNameChange(((tordeVoAcmProfileNameChangeMessage)Message).IfaceId,
              ((tordeVoAcmProfileNameChangeMessage)Message).OldName,
              ((tordeVoAcmProfileNameChangeMessage)Message).NewName);
            break;
          case 24:
            DoAcmProfileUnblocked(((tordeVoMessage)Message).IfaceId);
            break;
          case 25:
            DoAcmProfileBlocked(((tordeVoMessage)Message).IfaceId);
            break;
          case 26:
            DoAcmScanListRefresh(((tordeVoMessage)Message).IfaceId);
            break;
          case 27:
            DoAcmOperationalStateChange(((tordeVoMessage)Message).IfaceId);
            break;
          case 28:
            DoHostedNetworkStateChange(((tordeVoHostedNetworkStateChangeMessage)Message).IfaceId,
              ((tordeVoHostedNetworkStateChangeMessage)Message).OldState,
              ((tordeVoHostedNetworkStateChangeMessage)Message).NewState,
              ((tordeVoHostedNetworkStateChangeMessage)Message).Reason);
            break;
          case 29:
            DoHostedNetworkPeerStateChange(((tordeVoHostedNetworkPeerStateChangeMessage)Message).IfaceId,
              ((tordeVoHostedNetworkPeerStateChangeMessage)Message).OldState,
              ((tordeVoHostedNetworkPeerStateChangeMessage)Message).NewState,
              ((tordeVoHostedNetworkPeerStateChangeMessage)Message).Reason);
            break;
          case 30:
            DoHostedNetworkRadioStateChange(((tordeVoHostedNetworkRadioStateChangeMessage)Message).IfaceId,
              ((tordeVoHostedNetworkRadioStateChangeMessage)Message).SoftwareState,
              ((tordeVoHostedNetworkRadioStateChangeMessage)Message).HardwareState);
            break;
          case 31:
            DoMsmAssociating(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 32:
            DoMsmAssociated(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 33:
            DoMsmAuthenticating(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 34:
            DoMsmConnected(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 35:
            DoMsmRoamingStart(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 36:
            DoMsmRoamingEnd(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 37:
            DoMsmDisassociating(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 38:
            DoMsmDisconnected(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 39:
            DoMsmPeerJoin(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 40:
            DoMsmPeerLeave(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 41:
            DoMsmAdapterRemoval(((tordeVoMsmConnectionMessage)Message).IfaceId,
              ((tordeVoMsmConnectionMessage)Message).Data);
            break;
          case 42:
            DoMsmRadioStateChange(((tordeVoMsmRadioStateChangeMessage)Message).IfaceId,
              ((tordeVoMsmRadioStateChangeMessage)Message).State);
            break;
          case 43:
            DoMsmSignalQualityChange(((tordeVoMsmSignalQualityChangeMessage)Message).IfaceId,
              ((tordeVoMsmSignalQualityChangeMessage)Message).Quality);
            break;
          case 44:
            DoMsmAdapterOperationModeChange(((tordeVoMsmAdapterOperationModeChangeMessage)Message).IfaceId,
              ((tordeVoMsmAdapterOperationModeChangeMessage)Message).Mode);
            break;
          case 45:
            DoMsmLinkDegraded(((tordeVoMsmLinkDegradedMessage)Message).IfaceId);
            break;
          case 46:
            DoMsmLinkImproved(((tordeVoMsmLinkImprovedMessage)Message).IfaceId);
            break;
          case 47:
            DoOneXAuthRestarted(((tordeVoOnexAuthRestartedMessage)Message).IfaceId,
              ((tordeVoOnexAuthRestartedMessage)Message).Reason);
            break;
          case 48:
            DoOneXAuthUpdate(((tordeVoOnexAuthUpdateMessage)Message).IfaceId,
              ((tordeVoOnexAuthUpdateMessage)Message).State);
            break;
          case 62:
            // Carries the old and new IP settings of the interface.
            DoIpChanged(((tordeVoIpChangedMessage)Message).IfaceId,
              ((tordeVoIpChangedMessage)Message).Old,
              ((tordeVoIpChangedMessage)Message).New);
            break;
        }
    }

    /// <summary>
    /// The receiver opens first so no notification is lost, then an IP monitor starts for each
    /// interface present and the notifications are registered. Any failure undoes what was done.
    /// </summary>
    protected override int InternalOpen()
    {
      this.FReceiver = new wclMessageReceiver();
      this.FReceiver.OnMessage += new wclMessageEvent(MessageReceived);
      int res = this.FReceiver.Open();
      if (res != wclErrors.WCL_E_SUCCESS)
      {
        // Nothing else has been set up yet, so dropping the receiver is the whole cleanup.
        this.FReceiver = null;
        return res;
      }

      // The list is created before enumeration so that the shared cleanup below can walk it even
      // when enumeration fails.
      this.FIfaces = new List<IpMonitor>();
      IntPtr list = IntPtr.Zero;
      res = Converter.DecodeWlanError(Api.Wlan.WlanEnumInterfaces(this.Handle, IntPtr.Zero, ref list));
      if (res == wclErrors.WCL_E_SUCCESS)
      {
        // ifaces is read after the native list is freed on the next line, so its constructor must
        // copy the entries out.
        Api.Wlan.WLAN_INTERFACE_INFO_LIST ifaces = new Api.Wlan.WLAN_INTERFACE_INFO_LIST(list);
        Api.Wlan.WlanFreeMemory(list);
        // An interface whose monitor does not start is simply not monitored.
        foreach (Api.Wlan.WLAN_INTERFACE_INFO iface in ifaces.InterfaceInfo)
        {
          IpMonitor mon = new IpMonitor(iface.InterfaceGuid, this.FReceiver);
          if (mon.Start())
            this.FIfaces.Add(mon);
        }

        // The GCHandle keeps the component reachable and gives the native side a fixed value to
        // pass back as Context.
        this.FHdl = (IntPtr)GCHandle.Alloc(this);
        this.FCb = new Api.Wlan.WLAN_NOTIFICATION_CALLBACK(WlanNotificationCallback);
        uint prev = 0;
        // One registration covers all four sources that EventReceived decodes. The true argument
        // asks the service to suppress repeated notifications, and prev receives the previously
        // registered sources, which are not used.
        res = Converter.DecodeWlanError(Api.Wlan.WlanRegisterNotification(this.Handle,
          Api.Wlan.WLAN_NOTIFICATION_SOURCE_ACM | Api.Wlan.WLAN_NOTIFICATION_SOURCE_MSM |
          Api.Wlan.WLAN_NOTIFICATION_SOURCE_HNWK | Api.Wlan.WLAN_NOTIFICATION_SOURCE_ONEX,
          true, this.FCb, this.FHdl, IntPtr.Zero, ref prev));
        if (res == wclErrors.WCL_E_SUCCESS)
          Api.Wlan.WlanRegisterVirtualStationNotification(this.Handle, true, IntPtr.Zero);
        else
        {
          // The delegate and the handle are released here only on failure; on success they stay
          // until InternalClose.
          this.FCb = null;
          ((GCHandle)this.FHdl).Free();
          this.FHdl = IntPtr.Zero;
        }
      }

      // Shared cleanup for a failed enumeration or registration. The receiver is closed, every
      // monitor started above is stopped, and the fields go back to their closed values.
      if (res != wclErrors.WCL_E_SUCCESS)
      {
        this.FReceiver.Close();
        foreach (var m in this.FIfaces)
          m.Stop();
        this.FIfaces = null;
        this.FReceiver = null;
      }

      return res;
    }

    /// <summary>
    /// Undoes InternalOpen. It closes the receiver, cancels the virtual station and regular
    /// registrations, frees the context handle and stops every IP monitor. The native results are
    /// ignored, and 0 is always returned.
    /// </summary>
    protected override int InternalClose()
    {
      this.FReceiver.Close();

      Api.Wlan.WlanRegisterVirtualStationNotification(this.Handle, false, IntPtr.Zero);

      // Passing no source with no callback cancels every notification registration on this handle.
      uint prev = 0;
      Api.Wlan.WlanRegisterNotification(this.Handle,
                               Api.Wlan.WLAN_NOTIFICATION_SOURCE_NONE,
                               true,
                               null,
                               IntPtr.Zero,
                               IntPtr.Zero,
                               ref prev);
      // The delegate and the context handle are released only after the registration is cancelled,
      // because the callback casts that context back to the component.
      this.FCb = null;

      ((GCHandle)this.FHdl).Free();
      this.FHdl = IntPtr.Zero;

      // Every monitor is stopped before the list is cleared. The list and the receiver then become
      // null, the same closed state the constructor sets.
      foreach (var m in this.FIfaces)
        m.Stop();
      this.FIfaces.Clear();
      this.FIfaces = null;
      this.FReceiver = null;

      return 0;
    }

    /// <summary>
    /// Each Do method is called only from MessageReceived, never from the native callback, and
    /// raises its event only when a handler is attached. They are protected virtual, so a subclass
    /// can react to an event without subscribing; an override that does not call the base method
    /// stops the event from being raised.
    /// </summary>
    protected virtual void DoAcmAdHocNetworkStateChange(Guid IfaceId, tordeVoAdHocNetworkState State)
    {
      if (this.OnAcmAdHocNetworkStateChange != null)
        this.OnAcmAdHocNetworkStateChange(this, IfaceId, State);
    }

    protected virtual void DoAcmAutoconfDisabled(Guid IfaceId)
    {
      if (this.OnAcmAutoconfDisabled != null)
        this.OnAcmAutoconfDisabled(this, IfaceId);
    }

    protected virtual void DoAcmAutoconfEnabled(Guid IfaceId)
    {
      if (this.OnAcmAutoconfEnabled != null)
        this.OnAcmAutoconfEnabled(this, IfaceId);
    }

    protected virtual void DoAcmBackgroundScanDisabled(Guid IfaceId)
    {
      if (this.OnAcmBackgroundScanDisabled != null)
        this.OnAcmBackgroundScanDisabled(this, IfaceId);
    }

    protected virtual void DoAcmBackgroundScanEnabled(Guid IfaceId)
    {
      if (this.OnAcmBackgroundScanEnabled != null)
        this.OnAcmBackgroundScanEnabled(this, IfaceId);
    }

    /// <summary>
    /// BssType here has already been mapped from the native value by Converter.
    /// </summary>
    protected virtual void DoAcmBssTypeChange(Guid IfaceId, tordeVoBssType BssType)
    {
      if (this.OnAcmBssTypeChange != null)
        this.OnAcmBssTypeChange(this, IfaceId, BssType);
    }

    /// <summary>
    /// The five ACM connection Do methods share one data type, and which one runs depends only on
    /// the message id.
    /// </summary>
    protected virtual void DoAcmConnectionAttemptFail(Guid IfaceId, tordeVoAcmConnectionEventData Data)
    {
      if (this.OnAcmConnectionAttemptFail != null)
        this.OnAcmConnectionAttemptFail(this, IfaceId, Data);
    }

    protected virtual void DoAcmConnectionComplete(Guid IfaceId, tordeVoAcmConnectionEventData Data)
    {
      if (this.OnAcmConnectionComplete != null)
        this.OnAcmConnectionComplete(this, IfaceId, Data);
    }

    protected virtual void DoAcmConnectionStart(Guid IfaceId, tordeVoAcmConnectionEventData Data)
    {
      if (this.OnAcmConnectionStart != null)
        this.OnAcmConnectionStart(this, IfaceId, Data);
    }

    protected virtual void DoAcmDisconnected(Guid IfaceId, tordeVoAcmConnectionEventData Data)
    {
      if (this.OnAcmDisconnected != null)
        this.OnAcmDisconnected(this, IfaceId, Data);
    }

    protected virtual void DoAcmDisconnecting(Guid IfaceId, tordeVoAcmConnectionEventData Data)
    {
      if (this.OnAcmDisconnecting != null)
        this.OnAcmDisconnecting(this, IfaceId, Data);
    }

    protected virtual void DoAcmFilterListChange(Guid IfaceId)
    {
      if (this.OnAcmFilterListChange != null)
        this.OnAcmFilterListChange(this, IfaceId);
    }

    protected virtual void DoAcmInterfaceArrival(Guid IfaceId)
    {
      if (this.OnAcmInterfaceArrival != null)
        this.OnAcmInterfaceArrival(this, IfaceId);
    }

    protected virtual void DoAcmInterfaceRemoval(Guid IfaceId)
    {
      if (this.OnAcmInterfaceRemoval != null)
        this.OnAcmInterfaceRemoval(this, IfaceId);
    }

    protected virtual void DoAcmNetworkAvailable(Guid IfaceId)
    {
      if (this.OnAcmNetworkAvailable != null)
        this.OnAcmNetworkAvailable(this, IfaceId);
    }

    protected virtual void DoAcmNetworkNotAvailable(Guid IfaceId)
    {
      if (this.OnAcmNetworkNotAvailable != null)
        this.OnAcmNetworkNotAvailable(this, IfaceId);
    }

    protected virtual void DoAcmOperationalStateChange(Guid IfaceId)
    {
      if (this.OnAcmOperationalStateChange != null)
        this.OnAcmOperationalStateChange(this, IfaceId);
    }

    protected virtual void DoAcmPowerSettingChange(Guid IfaceId, tordeVoPowerSetting Setting)
    {
      if (this.OnAcmPowerSettingChange != null)
        this.OnAcmPowerSettingChange(this, IfaceId, Setting);
    }

    protected virtual void DoAcmProfileBlocked(Guid IfaceId)
    {
      if (this.OnAcmProfileBlocked != null)
        this.OnAcmProfileBlocked(this, IfaceId);
    }

    protected virtual void DoAcmProfileChange(Guid IfaceId)
    {
      if (this.OnAcmProfileChange != null)
        this.OnAcmProfileChange(this, IfaceId);
    }

    /// <summary>
    /// OldName and NewName come from the two consecutive strings of the native payload.
    /// </summary>
    protected virtual void DoAcmProfileNameChange(Guid IfaceId, string OldName, string NewName)
    {
      if (this.OnAcmProfileNameChange != null)
        this.OnAcmProfileNameChange(this, IfaceId, OldName, NewName);
    }

    protected virtual void DoAcmProfilesExhausted(Guid IfaceId)
    {
      if (this.OnAcmProfilesExhausted != null)
        this.OnAcmProfilesExhausted(this, IfaceId);
    }

    protected virtual void DoAcmProfileUnblocked(Guid IfaceId)
    {
      if (this.OnAcmProfileUnblocked != null)
        this.OnAcmProfileUnblocked(this, IfaceId);
    }

    protected virtual void DoAcmScanComplete(Guid IfaceId)
    {
      if (this.OnAcmScanComplete != null)
        this.OnAcmScanComplete(this, IfaceId);
    }

    /// <summary>
    /// Reason is the library code that Converter produced from the native reason.
    /// </summary>
    protected virtual void DoAcmScanFail(Guid IfaceId, int Reason)
    {
      if (this.OnAcmScanFail != null)
        this.OnAcmScanFail(this, IfaceId, Reason);
    }

    protected virtual void DoAcmScanListRefresh(Guid IfaceId)
    {
      if (this.OnAcmScanListRefresh != null)
        this.OnAcmScanListRefresh(this, IfaceId);
    }

    protected virtual void DoAcmScreenPowerChange(Guid IfaceId, bool SwitchedOn)
    {
      if (this.OnAcmScreenPowerChange != null)
        this.OnAcmScreenPowerChange(this, IfaceId, SwitchedOn);
    }

    /// <summary>
    /// Each peer state holds a MAC and an authentication state, one taken from before the change
    /// and one from after.
    /// </summary>
    protected virtual void DoHostedNetworkPeerStateChange(Guid IfaceId,
      tordeVoHostedNetworkPeerState OldState, tordeVoHostedNetworkPeerState NewState, int Reason)
    {
      if (this.OnHostedNetworkPeerStateChange != null)
        this.OnHostedNetworkPeerStateChange(this, IfaceId, OldState, NewState, Reason);
    }

    protected virtual void DoHostedNetworkRadioStateChange(Guid IfaceId, 
      tordeVoRadioState SoftwareState, tordeVoRadioState HardwareState)
    {
      if (this.OnHostedNetworkRadioStateChange != null)
        this.OnHostedNetworkRadioStateChange(this, IfaceId, SoftwareState, HardwareState);
    }

    protected virtual void DoHostedNetworkStateChange(Guid IfaceId,
      tordeVoHostedNetworkState OldState, tordeVoHostedNetworkState NewState, int Reason)
    {
      if (this.OnHostedNetworkStateChange != null)
        this.OnHostedNetworkStateChange(this, IfaceId, OldState, NewState, Reason);
    }

    protected virtual void DoMsmAdapterOperationModeChange(Guid IfaceId, tordeVoOperationMode Mode)
    {
      if (this.OnMsmAdapterOperationModeChange != null)
        this.OnMsmAdapterOperationModeChange(this, IfaceId, Mode);
    }

    /// <summary>
    /// Adapter removal still carries the full MSM connection record.
    /// </summary>
    protected virtual void DoMsmAdapterRemoval(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmAdapterRemoval != null)
        this.OnMsmAdapterRemoval(this, IfaceId, Data);
    }

    protected virtual void DoMsmAssociated(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmAssociated != null)
        this.OnMsmAssociated(this, IfaceId, Data);
    }

    protected virtual void DoMsmAssociating(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmAssociating != null)
        this.OnMsmAssociating(this, IfaceId, Data);
    }

    protected virtual void DoMsmAuthenticating(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmAuthenticating != null)
        this.OnMsmAuthenticating(this, IfaceId, Data);
    }

    protected virtual void DoMsmConnected(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmConnected != null)
        this.OnMsmConnected(this, IfaceId, Data);
    }

    protected virtual void DoMsmDisassociating(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmDisassociating != null)
        this.OnMsmDisassociating(this, IfaceId, Data);
    }

    protected virtual void DoMsmDisconnected(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmDisconnected != null)
        this.OnMsmDisconnected(this, IfaceId, Data);
    }

    protected virtual void DoMsmLinkDegraded(Guid IfaceId)
    {
      if (this.OnMsmLinkDegraded != null)
        this.OnMsmLinkDegraded(this, IfaceId);
    }

    protected virtual void DoMsmLinkImproved(Guid IfaceId)
    {
      if (this.OnMsmLinkImproved != null)
        this.OnMsmLinkImproved(this, IfaceId);
    }

    protected virtual void DoMsmPeerJoin(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmPeerJoin != null)
        this.OnMsmPeerJoin(this, IfaceId, Data);
    }

    protected virtual void DoMsmPeerLeave(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmPeerLeave != null)
        this.OnMsmPeerLeave(this, IfaceId, Data);
    }

    /// <summary>
    /// State.Phy has already been resolved from the PHY index, and a change whose index could not
    /// be resolved never reaches this method.
    /// </summary>
    protected virtual void DoMsmRadioStateChange(Guid IfaceId, tordeVoPhyRadioState State)
    {
      if (this.OnMsmRadioStateChange != null)
        this.OnMsmRadioStateChange(this, IfaceId, State);
    }

    protected virtual void DoMsmRoamingEnd(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmRoamingEnd != null)
        this.OnMsmRoamingEnd(this, IfaceId, Data);
    }

    protected virtual void DoMsmRoamingStart(Guid IfaceId, tordeVoMsmConnectionEventData Data)
    {
      if (this.OnMsmRoamingStart != null)
        this.OnMsmRoamingStart(this, IfaceId, Data);
    }

    /// <summary>
    /// Quality is the raw native value, not converted.
    /// </summary>
    protected virtual void DoMsmSignalQualityChange(Guid IfaceId, uint Quality)
    {
      if (this.OnMsmSignalQualityChange != null)
        this.OnMsmSignalQualityChange(this, IfaceId, Quality);
    }

    protected virtual void DoOneXAuthRestarted(Guid IfaceId, int Reason)
    {
      if (this.OnOneXAuthRestarted != null)
        this.OnOneXAuthRestarted(this, IfaceId, Reason);
    }

    /// <summary>
    /// Parts of State that the notification did not contain hold the defaults set in
    /// OneXEventReceived.
    /// </summary>
    protected virtual void DoOneXAuthUpdate(Guid IfaceId, tordeVoOneXStatusUpdate State)
    {
      if (this.OnOneXAuthUpdate != null)
        this.OnOneXAuthUpdate(this, IfaceId, State);
    }

    /// <summary>
    /// Raised for message id 62; Old and New are the settings from before and after the change.
    /// </summary>
    protected virtual void DoIpChanged(Guid IfaceId, tordeVoIpSettings Old, tordeVoIpSettings New)
    {
      if (this.OnIpChanged != null)
        this.OnIpChanged(this, IfaceId, Old, New);
    }

    /// <summary>
    /// Starts in the closed state, with no receiver, no monitors, no registration and no handlers
    /// attached.
    /// </summary>
    public tordeVoEvents()
    {
      this.FCb = null;
      this.FHdl = IntPtr.Zero;
      this.FIfaces = null;
      this.FReceiver = null;
      this.OnAcmAdHocNetworkStateChange = null;
      this.OnAcmAutoconfDisabled = null;
      this.OnAcmAutoconfEnabled = null;
      this.OnAcmBackgroundScanDisabled = null;
      this.OnAcmBackgroundScanEnabled = null;
      this.OnAcmBssTypeChange = null;
      this.OnAcmConnectionAttemptFail = null;
      this.OnAcmConnectionComplete = null;
      this.OnAcmConnectionStart = null;
      this.OnAcmDisconnected = null;
      this.OnAcmDisconnecting = null;
      this.OnAcmFilterListChange = null;
      this.OnAcmInterfaceArrival = null;
      this.OnAcmInterfaceRemoval = null;
      this.OnAcmNetworkAvailable = null;
      this.OnAcmNetworkNotAvailable = null;
      this.OnAcmOperationalStateChange = null;
      this.OnAcmPowerSettingChange = null;
      this.OnAcmProfileBlocked = null;
      this.OnAcmProfileChange = null;
      this.OnAcmProfileNameChange = null;
      this.OnAcmProfilesExhausted = null;
      this.OnAcmProfileUnblocked = null;
      this.OnAcmScanComplete = null;
      this.OnAcmScanFail = null;
      this.OnAcmScanListRefresh = null;
      this.OnAcmScreenPowerChange = null;
      this.OnHostedNetworkPeerStateChange = null;
      this.OnHostedNetworkRadioStateChange = null;
      this.OnHostedNetworkStateChange = null;
      this.OnMsmAdapterOperationModeChange = null;
      this.OnMsmAdapterRemoval = null;
      this.OnMsmAssociated = null;
      this.OnMsmAssociating = null;
      this.OnMsmAuthenticating = null;
      this.OnMsmConnected = null;
      this.OnMsmDisassociating = null;
      this.OnMsmDisconnected = null;
      this.OnMsmLinkDegraded = null;
      this.OnMsmLinkImproved = null;
      this.OnMsmPeerJoin = null;
      this.OnMsmPeerLeave = null;
      this.OnMsmRadioStateChange = null;
      this.OnMsmRoamingEnd = null;
      this.OnMsmRoamingStart = null;
      this.OnMsmSignalQualityChange = null;
      this.OnOneXAuthRestarted = null;
      this.OnOneXAuthUpdate = null;
      this.OnIpChanged = null;
    }

    /// <summary>
    /// Each event is raised with the component, the interface GUID and the decoded data, from
    /// MessageReceived, after the notification has passed through the receiver.
    /// </summary>
    public event tordeVoAcmAdHocNetworkStateChangeEvent OnAcmAdHocNetworkStateChange;

    public event tordeVoEvent OnAcmAutoconfDisabled;

    public event tordeVoEvent OnAcmAutoconfEnabled;

    public event tordeVoEvent OnAcmBackgroundScanDisabled;

    public event tordeVoEvent OnAcmBackgroundScanEnabled;

    public event tordeVoAcmBssTypeChangeEvent OnAcmBssTypeChange;

    public event tordeVoAcmConnectionEvent OnAcmConnectionAttemptFail;

    public event tordeVoAcmConnectionEvent OnAcmConnectionComplete;

    public event tordeVoAcmConnectionEvent OnAcmConnectionStart;

    public event tordeVoAcmConnectionEvent OnAcmDisconnected;

    public event tordeVoAcmConnectionEvent OnAcmDisconnecting;

    public event tordeVoEvent OnAcmFilterListChange;

    /// <summary>
    /// Raised after a monitor for the new interface has been tried.
    /// </summary>
    public event tordeVoEvent OnAcmInterfaceArrival;

    /// <summary>
    /// Raised after the interface's monitor, if one was found, has been stopped.
    /// </summary>
    public event tordeVoEvent OnAcmInterfaceRemoval;

    public event tordeVoEvent OnAcmNetworkAvailable;

    public event tordeVoEvent OnAcmNetworkNotAvailable;

    public event tordeVoEvent OnAcmOperationalStateChange;

    public event tordeVoAcmPowerSettingChangeEvent OnAcmPowerSettingChange;

    public event tordeVoEvent OnAcmProfileBlocked;

    public event tordeVoEvent OnAcmProfileChange;

    public event tordeVoAcmProfileNameChangeEvent OnAcmProfileNameChange;

    public event tordeVoEvent OnAcmProfilesExhausted;

    public event tordeVoEvent OnAcmProfileUnblocked;

    public event tordeVoEvent OnAcmScanComplete;

    public event tordeVoAcmScanFailEvent OnAcmScanFail;

    public event tordeVoEvent OnAcmScanListRefresh;

    public event tordeVoAcmScreenPowerChangeEvent OnAcmScreenPowerChange;

    public event tordeVoHostedNetworkPeerStateChangeEvent OnHostedNetworkPeerStateChange;

    public event tordeVoHostedNetworkRadioStateChangeEvent OnHostedNetworkRadioStateChange;

    public event tordeVoHostedNetworkStateChangeEvent OnHostedNetworkStateChange;

    public event tordeVoMsmAdapterOperationModeChangeEvent OnMsmAdapterOperationModeChange;

    /// <summary>
    /// Adapter removal uses the same MSM connection delegate as the connection steps.
    /// </summary>
    public event tordeVoMsmConnectionEvent OnMsmAdapterRemoval;

    public event tordeVoMsmConnectionEvent OnMsmAssociated;

    public event tordeVoMsmConnectionEvent OnMsmAssociating;

    public event tordeVoMsmConnectionEvent OnMsmAuthenticating;

    public event tordeVoMsmConnectionEvent OnMsmConnected;

    public event tordeVoMsmConnectionEvent OnMsmDisassociating;

    public event tordeVoMsmConnectionEvent OnMsmDisconnected;

    public event tordeVoEvent OnMsmLinkDegraded;

    public event tordeVoEvent OnMsmLinkImproved;

    public event tordeVoMsmConnectionEvent OnMsmPeerJoin;

    public event tordeVoMsmConnectionEvent OnMsmPeerLeave;

    public event tordeVoMsmRadioStateChangeEvent OnMsmRadioStateChange;

    public event tordeVoMsmConnectionEvent OnMsmRoamingEnd;

    public event tordeVoMsmConnectionEvent OnMsmRoamingStart;

    public event tordeVoMsmSignalQualityChangeEvent OnMsmSignalQualityChange;

    public event tordeVoOneXAuthRestartedEvent OnOneXAuthRestarted;

    public event tordeVoOneXAuthUpdateEvent OnOneXAuthUpdate;

    /// <summary>
    /// Carries the IP settings from before and after a change on an interface, and is dispatched
    /// from message id 62.
    /// </summary>
    public event tordeVoIpChangedEvent OnIpChanged;
  }
}
