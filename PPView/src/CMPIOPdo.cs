using System;
using System.Runtime.Serialization;

namespace PPView
{
	/// <summary>
	/// Persisted through ISerializable, so the stored field names in GetObjectData and the
	/// serialization constructor must stay identical; renaming a key breaks reading earlier saved
	/// data.
	/// </summary>
	[Serializable]
	public class CMPIOPdo : ISerializable
	{
		/// <summary>
		/// Identifies the path this device is reached through; matching it against a CMPIOPath with
		/// the same PathId links a disk to its adapter.
		/// </summary>
		private UInt64 m_u64PathId;
		private UInt32 m_uDeviceState;
		/// <summary>
		/// The four SCSI address parts are single bytes, so each holds 0 to 255 and wider values
		/// must be narrowed before assignment.
		/// </summary>
		private Byte m_uSCSILun;
		private Byte m_uSCSIPortNumber;
		private Byte m_uSCSIPathId;
		private Byte m_uSCSITargetId;

		public UInt64 PathId
		{
			get { return m_u64PathId; }
			set { m_u64PathId = value; }
		}

		public UInt32 DeviceState
		{
			get { return m_uDeviceState; }
			set { m_uDeviceState = value; }
		}

		public Byte SCSILun
		{
			get { return m_uSCSILun; }
			set { m_uSCSILun = value; }
		}

		public Byte SCSIPortNumber
		{
			get { return m_uSCSIPortNumber; }
			set { m_uSCSIPortNumber = value; }
		}

		public Byte SCSIPathId
		{
			get { return m_uSCSIPathId; }
			set { m_uSCSIPathId = value; }
		}

		public Byte SCSITargetId
		{
			get { return m_uSCSITargetId; }
			set { m_uSCSITargetId = value; }
		}

		// Constructor for serialization
		public CMPIOPdo(SerializationInfo info, StreamingContext context)
		{
			// Each key must match the name written in GetObjectData, and the Get call must match
			// the stored type, or deserialization throws.
			m_u64PathId			= info.GetUInt64("PathId");
			m_uDeviceState		= info.GetUInt32("DeviceState");
			m_uSCSILun			= info.GetByte("SCSILun");
			m_uSCSIPortNumber	= info.GetByte("SCSIPortNumber");
			m_uSCSIPathId		= info.GetByte("SCSIPathId");
			m_uSCSITargetId		= info.GetByte("SCSITargetId");
		}

		// Method for serialization
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Values are stored under the property names, not the field names, so renaming a field
			// is safe but renaming a key is not.
			info.AddValue("PathId", m_u64PathId);
			info.AddValue("DeviceState", m_uDeviceState);
			info.AddValue("SCSILun", m_uSCSILun);
			info.AddValue("SCSIPortNumber", m_uSCSIPortNumber);
			info.AddValue("SCSIPathId", m_uSCSIPathId);
			info.AddValue("SCSITargetId", m_uSCSITargetId);
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CMPIOPdo()
		{
			// PathId is left at its default of zero, the same value the other constructor would
			// store for a zero argument.
			m_uDeviceState = 0;
			m_uSCSILun = 0;
			m_uSCSIPortNumber = 0;
			m_uSCSIPathId = 0;
			m_uSCSITargetId = 0;
		}

		/// <summary>
		/// Constructor that initializes all of the CMPIOPdo Members - PathId.
		/// </summary>
		/// <param name="uiPathId">The first parameter, the value to set as the PathId.</param>
		public CMPIOPdo(UInt64 uiPathId)
		{
			m_u64PathId = uiPathId;
			m_uDeviceState = 0;
			m_uSCSILun = 0;
			m_uSCSIPortNumber = 0;
			m_uSCSIPathId = 0;
			m_uSCSITargetId = 0;
		}

		/// <summary>
		/// Retrieves the 'PathId' member.
		/// </summary>
		/// <returns>The pathId.</returns>
		public UInt64 GetPathId()
		{
			return m_u64PathId;
		}

		/// <summary>
		/// Modifies the 'PathId' member.
		/// </summary>
		/// <param name="uiPathId">Value to set the PathId to.</param>
		public void SetPathId(UInt64 uiPathId)
		{
			m_u64PathId = uiPathId;
		}

		/// <summary>
		/// Retrieves the 'DeviceState' member.
		/// </summary>
		/// <returns>The device state.</returns>
		public UInt32 GetDeviceState()
		{
			return m_uDeviceState;
		}

		/// <summary>
		/// Modifies the 'DeviceState' member.
		/// </summary>
		/// <param name="uiDeviceState">Value to set the DeviceState to.</param>
		public void SetDeviceState(UInt32 uiDeviceState)
		{
			m_uDeviceState= uiDeviceState;
		}

		/// <summary>
		/// Retrieves the 'SCSILun' member.
		/// </summary>
		/// <returns>The SCSILun.</returns>
		public Byte GetSCSILun()
		{
			return m_uSCSILun;
		}

		/// <summary>
		/// Modifies the 'SCSILun' member.
		/// </summary>
		/// <param name="uiSCSILun">Value to set the SCSILun to.</param>
		public void SetSCSILun(Byte uiSCSILun)
		{
			m_uSCSILun = uiSCSILun;
		}

		/// <summary>
		/// Retrieves the 'SCSIPortNumber' member.
		/// </summary>
		/// <returns>The SCSI port number.</returns>
		public Byte GetSCSIPortNumber()
		{
			return m_uSCSIPortNumber;
		}

		/// <summary>
		/// Modifies the 'SCSIPortNumber' member.
		/// </summary>
		/// <param name="uiPortNumber">Value to set the SCSIPortNumber to.</param>
		public void SetSCSIPortNumber(Byte uiPortNumber)
		{
			m_uSCSIPortNumber = uiPortNumber;
		}

		/// <summary>
		/// Retrieves the 'SCSIPathId' member.
		/// </summary>
		/// <returns>The SCSI path id.</returns>
		public Byte GetSCSIPathId()
		{
			return m_uSCSIPathId;
		}

		/// <summary>
		/// Modifies the 'SCSIPathId' member.
		/// </summary>
		/// <param name="uiPathId">Value to set the SCSIPathId to.</param>
		public void SetSCSIPathId(Byte uiPathId)
		{
			m_uSCSIPathId = uiPathId;
		}

		/// <summary>
		/// Retrieves the 'SCSITargetId' member.
		/// </summary>
		/// <returns>The SCSI target id.</returns>
		public Byte GetSCSITargetId()
		{
			return m_uSCSITargetId;
		}

		/// <summary>
		/// Modifies the 'SCSITargetId' member.
		/// </summary>
		/// <param name="uiTargetId">Value to set the SCSITargetId to.</param>
		public void SetSCSITargetId(Byte uiTargetId)
		{
			m_uSCSITargetId = uiTargetId;
		}
	}
}
