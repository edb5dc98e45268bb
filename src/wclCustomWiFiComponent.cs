/*
 * Base lifecycle for components that hold one WLAN client handle, whose non-zero value is what
 * Active reports. Open loads the library, opens the handle, runs ElevatePrivileges and then the
 * subclass InternalOpen, and raises AfterOpen only if all of these succeed; any failure closes the
 * handle and unloads again. Close raises BeforeClose, calls InternalClose while the handle is
 * still valid, then closes the handle and unloads.
 */
using System;

using tordeVo.Api;

namespace tordeVo
{
	public abstract partial class wclCustomWiFiComponent
	{
		private IntPtr FHandle;

		//------------------------------------------------------------
		protected abstract int InternalClose();
		protected abstract int InternalOpen();

		//------------------------------------------------------------
		protected virtual int ElevatePrivileges()
		{
			return 0;
		}

		//------------------------------------------------------------
		protected virtual void DoAfterOpen()
		{
			if (AfterOpen != null)
				AfterOpen(this, EventArgs.Empty);
		}

		//------------------------------------------------------------
		protected virtual void DoBeforeClose()
		{
			if (BeforeClose != null)
				BeforeClose(this, EventArgs.Empty);
		}

		//------------------------------------------------------------
		// Protected properties
		//------------------------------------------------------------
		protected IntPtr Handle { get { return FHandle; } }

		//------------------------------------------------------------
		// Public properties
		//------------------------------------------------------------
		public bool Active { get { return FHandle != IntPtr.Zero; } }

		//------------------------------------------------------------
		// Constructor and destructors
		//------------------------------------------------------------
		public wclCustomWiFiComponent()
		{
			FHandle = IntPtr.Zero;
			AfterOpen = null;
			BeforeClose = null;
		}

		//------------------------------------------------------------
		// Public methods
		//------------------------------------------------------------
		public int Close()
		{
			if (!Active)
			{
				return 0x00021001;
			}

			DoBeforeClose();

			// InternalClose runs before the handle is closed, so subclasses can still use it.
			InternalClose();

			Wlan.WlanCloseHandle(FHandle, IntPtr.Zero);
			FHandle = IntPtr.Zero;
			Wlan.Unload();

			return 0;
		}

		//------------------------------------------------------------
		public int Open()
		{
			if (Active)
			{
				return 0x00021000;
			}

			int Code = Wlan.Load();
			if (Code == 0)
			{
				uint NegotiatedVersion = 0;
				// WlanOpenHandle writes straight into FHandle, so Active is already true while
				// privileges and InternalOpen run.
				Code = Converter.DecodeWlanError(Wlan.WlanOpenHandle(Wlan.WLAN_API_VERSION, IntPtr.Zero,
					ref NegotiatedVersion, ref FHandle));

				if (Code == 0)
				{
					Code = ElevatePrivileges();
					if (Code == 0)
						Code = InternalOpen();

					if (Code != 0)
					{
						// Clearing FHandle turns Active back to false, so a later Open can try
						// again.
						Wlan.WlanCloseHandle(FHandle, IntPtr.Zero);
						FHandle = IntPtr.Zero;
					}
					else
						DoAfterOpen();
				}

				// Unload pairs with the successful Load on each failure path, including a failed
				// WlanOpenHandle.
				if (Code != 0)
					Wlan.Unload();
			}
			
			return Code;
		}

		//------------------------------------------------------------
		// Events
		//------------------------------------------------------------
		public event EventHandler AfterOpen;
		public event EventHandler BeforeClose;
	}
}
