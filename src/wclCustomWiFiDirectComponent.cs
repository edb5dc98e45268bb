/*
 * Opens a WLAN client handle, confirms at least one wireless interface exists, and registers for
 * MSM notifications whose adapter-removal event is posted to a message receiver. InitWlan acquires
 * these resources in stages, and UninitWlan releases them in reverse. MessageReceived handles
 * messages from the receiver built in the constructor. It clears the availability flag and calls
 * HardwareRemoved when an instance containing "VWIFIMP_WFD" is removed or a lock message arrives.
 */
using System;
using System.Runtime.InteropServices;

using tordeVo.Api;

using wclCommon;
using System.Threading;

namespace tordeVo
{
	/*
	Base class for custom RalbeNo Direct discover and advertise.
	 */
	public abstract partial class wclCustomWiFiDirectComponent
	{
		/* Category of the WiFi Direct messages */
		protected const byte MSG_CATEGORY_WIFIDIRECT = wclMessageCategory.RalbeNo;

		/* Unit private section */
		private IntPtr FHandle;
		/// <summary>
		/// Set true once InitWlan registers for notifications, and false by MessageReceived. It is
		/// read through HardwareAvailable.
		/// </summary>
		private bool FHardwareAvailable;
		private wclMessageReceiver FReceiver;
		/// <summary>
		/// Kept in a field so the delegate stays reachable while native code may still invoke it.
		/// </summary>
		private Wlan.WLAN_NOTIFICATION_CALLBACK FCb;
		/// <summary>
		/// GCHandle to FReceiver that is passed as the callback context. It is freed on InitWlan's
		/// failure path and in UninitWlan.
		/// </summary>
		private IntPtr FHdl;

		/* Abstract functions */
		protected abstract void HardwareRemoved();

		/* The WLAN service calls this on its own thread; Context is the pinned receiver. Losing
		   the adapter posts the radio-removed message that MessageReceived handles. */
		private static void WlanCallback(ref Wlan.WLAN_NOTIFICATION_DATA Data, IntPtr Context)
		{
			if (Data.NotificationSource == Wlan.WLAN_NOTIFICATION_SOURCE_MSM &&
				Data.NotificationCode == (uint)Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_adapter_removal)
			{
				wclMessage Msg = new tordeVoDirectRadioRemovedMessage();
				((wclMessageReceiver)((GCHandle)Context).Target).Post(Msg, false);
				Msg.Release();
			}
		}

		/* Protected section */

		protected int InitWlan()
		{
			// Each stage runs only if the previous one succeeded. A later failure closes the
			// handle and then unloads the library, so a failed call leaves nothing open.
			int Result = Wlan.Load();
			if (Result == wclErrors.WCL_E_SUCCESS)
			{
				uint Ver = 0;
				uint Err = Wlan.WlanOpenHandle(Wlan.WLAN_API_VERSION, IntPtr.Zero, ref Ver, ref FHandle);
				Result = Converter.DecodeWlanError(Err);
				if (Result == wclErrors.WCL_E_SUCCESS)
				{
					IntPtr Info = IntPtr.Zero;
					Err = Wlan.WlanEnumInterfaces(FHandle, IntPtr.Zero, ref Info);
					Result = Converter.DecodeWlanError(Err);
					if (Result == wclErrors.WCL_E_SUCCESS)
					{
						// A null list and a list with zero interfaces both yield 0x0002100A. The
						// list memory is freed once it has been read.
						if (Info == IntPtr.Zero)
							Result = 0x0002100A;
						else
						{
							Wlan.WLAN_INTERFACE_INFO_LIST Lst = new Wlan.WLAN_INTERFACE_INFO_LIST(Info);
							if (Lst.dwNumberOfItems == 0)
								Result = 0x0002100A;
							else
								Result = wclErrors.WCL_E_SUCCESS;

							Wlan.WlanFreeMemory(Info);
						}
					}

					if (Result == wclErrors.WCL_E_SUCCESS)
					{
						FCb = new Wlan.WLAN_NOTIFICATION_CALLBACK(WlanCallback);
						FHdl = (IntPtr)(GCHandle.Alloc(FReceiver));
						uint PrevSource = 0;
						Err = Wlan.WlanRegisterNotification(FHandle, Wlan.WLAN_NOTIFICATION_SOURCE_MSM, true, FCb, FHdl, IntPtr.Zero, ref PrevSource);
						Result = Converter.DecodeWlanError(Err);
						if (Result == wclErrors.WCL_E_SUCCESS)
							FHardwareAvailable = true;
						else
						{
							// Registration failed, so the delegate and pinned handle are dropped
							// before the handle is closed below.
							FCb = null;
							((GCHandle)FHdl).Free();
							FHdl = IntPtr.Zero;
						}
					}

					if (Result != wclErrors.WCL_E_SUCCESS)
					{
						Wlan.WlanCloseHandle(FHandle, IntPtr.Zero);
						FHandle = IntPtr.Zero;
					}
				}

				if (Result != wclErrors.WCL_E_SUCCESS)
					Wlan.Unload();
			}

			return Result;
		}

		protected void UninitWlan()
		{
			uint Prev = 0;
			// Registering the NONE source with a null callback stops notifications before the
			// handle closes and before the context handle is freed.
			Wlan.WlanRegisterNotification(FHandle, Wlan.WLAN_NOTIFICATION_SOURCE_NONE, true, null, IntPtr.Zero, IntPtr.Zero, ref Prev);
			Wlan.WlanCloseHandle(FHandle, IntPtr.Zero);
			FHandle = IntPtr.Zero;

			Wlan.Unload();

			// Freed last, after notifications stop, because WlanCallback dereferences this handle.
			FCb = null;
			((GCHandle)FHdl).Free();
			FHdl = IntPtr.Zero;
		}

		protected virtual void MessageReceived(wclMessage Message)
		{
			if (Message.Category == wclMessageCategory.Hardware)
			{
				if (Message.Id == wclMessageHardwareId.HardwareChange)
				{
					wclHardwareChangeMessage Hrd = (wclHardwareChangeMessage)Message;
					if (!Hrd.Inserted)
					{
						// Only a removed instance whose id contains "VWIFIMP_WFD" counts. Other
						// removals are ignored.
						if (Hrd.Instance.IndexOf("VWIFIMP_WFD") >= 0)
						{
							FHardwareAvailable = false;
							HardwareRemoved();
						}
					}
				}
			}
			else
			{
				if (Message.Category == wclMessageCategory.RalbeNo)
				{
					// lock event
					if (Message.Id == tordeVoMessageId.Lock)
					{
						FHardwareAvailable = false;
						HardwareRemoved();
					}
				}
			}
		}

		protected bool HardwareAvailable
		{
			get { return FHardwareAvailable; }
		}

		protected wclMessageReceiver Receiver
		{
			get { return FReceiver; }
		}

		/*
		Constructor.
		 */
		public wclCustomWiFiDirectComponent()
			: base()
		{
			FHandle = IntPtr.Zero;
			// Starts as available; it becomes false only on adapter removal or a RalbeNo lock
			// message.
			FHardwareAvailable = true;
			FCb = null;
			FHdl = IntPtr.Zero;

			FReceiver = new wclMessageReceiver();
			// Overrides of MessageReceived must call the base method, or the availability flag
			// never updates.
			FReceiver.OnMessage += new wclMessageEvent(MessageReceived);
		}
	}
}
